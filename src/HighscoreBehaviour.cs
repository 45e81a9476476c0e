/*
 * Runs the highscore screen: five local scores from LocalHighscore and online lists fetched over
 * HTTP in six sections, optionally after posting a new score. The statics _action, _nameToAdd and
 * _scoreToAdd are set before the scene loads, and Start reads them to choose a path. Action 1
 * stores the score locally and posts it, action 2 stores it and fetches, and any other value only
 * fetches. The coroutines fill _loadedScores and set _highscoresLoaded, after which
 * ChangeHighscore rewrites the SpriteText rows for the chosen tab. OnGUI draws loading, error and
 * posting labels with the alpha that Update pulses.
 */
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class HighscoreBehaviour : MonoBehaviour
{
	private LocalHighscore _localHighscore;

	private bool _highscoresLoaded;

	private float _alpha;

	/// <summary>
	/// 0 means show only, 1 means store locally and post, 2 means store locally and fetch. AddScore
	/// resets it to 0 once the post completes.
	/// </summary>
	public static int _action;

	public SpriteText _buttonDaily;

	public SpriteText _buttonWeekly;

	public SpriteText _buttonEver;

	public SpriteText _buttonLocal;

	public SpriteText _buttonMathHighscore;

	public SpriteText[] _textPlaces;

	public SpriteText[] _textNames;

	public SpriteText[] _textScores;

	public GameObject _buttonBestMatch;

	public GUISkin _skin;

	public bool _matchHighscore;

	/// <summary>
	/// Filled by GetScores with one list per HighscoreType. It stays empty until a fetch parses.
	/// </summary>
	private Dictionary<HighscoreType, List<HighscoreSetting>> _loadedScores;

	private List<HighscoreSetting> _entries;

	public Texture _highscoreBg;

	/// <summary>
	/// 0 is the local tab, 1 all time, 2 weekly, 3 daily.
	/// </summary>
	private int _highscoreSelection;

	public GUIStyle _myScoreStyle;

	private bool _fadeIn = true;

	public string _highscoreURL = "http://highscores.example/unitytest/moorhase/display.php";

	private string _msg = "LOADING";

	private List<HighscoreSetting> _localEntries = new List<HighscoreSetting>();

	/// <summary>
	/// When true, the online tabs read the *_MIDDLE lists instead of the plain ones.
	/// </summary>
	private bool showMiddle = true;

	public Rect _topButton = new Rect(210f, 0f, 120f, 30f);

	public static string _nameToAdd = string.Empty;

	public static string _scoreToAdd = string.Empty;

	private void Awake()
	{
		// Runs while _highscoreSelection is still 0, so only the local tab is touched and
		// _loadedScores, still null, is never read. With no local entries loaded yet, every row
		// shows "---".
		this.ChangeHighscore(0, false);
		EtceteraAndroid.hideProgressDialog();
		this._matchHighscore = false;
		this.showMiddle = true;
		Time.timeScale = 1f;
		this._loadedScores = new Dictionary<HighscoreType, List<HighscoreSetting>>();
		this._localHighscore = new LocalHighscore();
		this._localHighscore.LoadHighscore("default");
		this._highscoresLoaded = false;
		// With no score to add, the Best/Match toggle is hidden and the plain lists are used.
		if (HighscoreBehaviour._action == 0)
		{
			this._buttonBestMatch.SetActive(false);
			this.showMiddle = false;
		}
	}

	private void Start()
	{
		if (HighscoreBehaviour._action == 1)
		{
			this._matchHighscore = true;
			LoggerManager.Info("Adding score");
			this._msg = "add score";
			// int.Parse throws when the score text is not a whole number.
			this._localHighscore.AddEntry(HighscoreBehaviour._nameToAdd, int.Parse(HighscoreBehaviour._scoreToAdd));
			this._localHighscore.SaveHighscore("default");
			PlayerPrefs.SetString("LastName", HighscoreBehaviour._nameToAdd);
			PlayerPrefs.SetString("LastScore", HighscoreBehaviour._scoreToAdd);
			// AddScore starts its own fetch once the post completes, so this path does not fetch
			// here.
			base.StartCoroutine(this.AddScore(HighscoreBehaviour._nameToAdd, HighscoreBehaviour._scoreToAdd));
		}
		else if (HighscoreBehaviour._action == 2)
		{
			this._localHighscore.AddEntry(HighscoreBehaviour._nameToAdd, int.Parse(HighscoreBehaviour._scoreToAdd));
			this._localHighscore.SaveHighscore("default");
			base.StartCoroutine(this.GetScores(this._loadedScores, HighscoreBehaviour._nameToAdd, "0"));
		}
		else
		{
			base.StartCoroutine(this.GetScores(this._loadedScores, HighscoreBehaviour._nameToAdd, "0"));
		}
		// Always adds five local rows, reading places 0 to 4 from LocalHighscore.
		for (int i = 0; i < 5; i++)
		{
			string name;
			int score;
			this._localHighscore.GetEntry(i, out name, out score);
			this._localEntries.Add(new HighscoreSetting
			{
				_name = name,
				_score = score.ToString()
			});
		}
		// Redraws now that the local entries exist.
		this.ChangeHighscore(this._highscoreSelection, this.showMiddle);
	}

	private void OnTransmitHighscore()
	{
		GUI.Label(new Rect(75f, 85f, 300f, 40f), "Transmitting Score...");
	}

	private void Update()
	{
		// The alpha moves at 2 per second, so a fade in or out takes half a second and a full
		// pulse one second. Clamping at 0 or 1 reverses the direction.
		if (this._fadeIn)
		{
			this._alpha += Time.deltaTime * 2f;
		}
		else
		{
			this._alpha -= Time.deltaTime * 2f;
		}
		if (this._alpha > 1f)
		{
			this._alpha = 1f;
			this._fadeIn = false;
		}
		if (this._alpha < 0f)
		{
			this._alpha = 0f;
			this._fadeIn = true;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			LoadingIndicatorHelper.ShowIndicator(string.Empty, "Loading...");
			Application.LoadLevel("mainMenuScene");
		}
	}

	private void OnGUI()
	{
		// Scales GUI coordinates from a 480×320 layout to the screen. On a 960×640 screen,
		// everything doubles.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 480f, Screen.height / 320f, 1f));
		// The local tab draws no status label.
		if (this._highscoreSelection == 0)
		{
		}
		else if (!this._highscoresLoaded)
		{
			Color oldColor = GUI.color;
			GUI.color = new Color(1f, 1f, 1f, this._alpha);
			GUI.Label(new Rect(175f, 120f, 300f, 200f), this._msg, this._skin.label);
			GUI.color = oldColor;
		}
		else if (this._highscoresLoaded && this._loadedScores == null)
		{
			GUI.Label(new Rect(125f, 120f, 200f, 25f), "Loading Highscores failed", this._skin.label);
		}
		// The posting label stays up while _action is 1, until AddScore clears it.
		if (HighscoreBehaviour._action == 1)
		{
			Color oldColor = GUI.color;
			GUI.color = new Color(1f, 1f, 1f, this._alpha);
			GUI.Label(new Rect(205f, 140f, 300f, 200f), "Posting", this._skin.label);
			GUI.Label(new Rect(215f, 160f, 300f, 200f), "Highscore", this._skin.label);
			GUI.color = oldColor;
		}
	}

	/// <summary>
	/// Flips between the plain and the *_MIDDLE lists, relabels the button and redraws the current
	/// tab.
	/// </summary>
	public void OnToggleBestMatch()
	{
		if (this.showMiddle)
		{
			this.showMiddle = false;
			this._buttonMathHighscore.Text = "Best";
		}
		else
		{
			this.showMiddle = true;
			this._buttonMathHighscore.Text = "Match";
		}
		this.ChangeHighscore(this._highscoreSelection, this.showMiddle);
	}

	public void OnBackToMenu()
	{
		LoadingIndicatorHelper.ShowIndicator(string.Empty, "Loading...");
		Application.LoadLevel("mainMenuScene");
	}

	public void OnLocal()
	{
		this._highscoreSelection = 0;
		this.ChangeHighscore(this._highscoreSelection, this.showMiddle);
	}

	public void OnAllTime()
	{
		this._highscoreSelection = 1;
		this.ChangeHighscore(this._highscoreSelection, this.showMiddle);
	}

	public void OnWeekly()
	{
		this._highscoreSelection = 2;
		this.ChangeHighscore(this._highscoreSelection, this.showMiddle);
	}

	public void OnDaily()
	{
		this._highscoreSelection = 3;
		this.ChangeHighscore(this._highscoreSelection, this.showMiddle);
	}

	/// <summary>
	/// Every tab label goes back to white, and ChangeHighscore then blackens the selected one.
	/// </summary>
	private void DeselectAll()
	{
		this._buttonDaily.Color = Color.white;
		this._buttonWeekly.Color = Color.white;
		this._buttonEver.Color = Color.white;
		this._buttonLocal.Color = Color.white;
	}

	/// <summary>
	/// Blanks the online rows. _textNames and _textScores must be at least as long as _textPlaces.
	/// </summary>
	private void HideAllInternet()
	{
		for (int i = 0; i < this._textPlaces.Length; i++)
		{
			this._textPlaces[i].Text = string.Empty;
			this._textNames[i].Text = string.Empty;
			this._textScores[i].Text = string.Empty;
		}
	}

	public void ChangeHighscore(int highscoreSelection, bool showMiddle)
	{
		this.DeselectAll();
		// Online tabs stay blank until a fetch has parsed. The check reads the field, while the
		// switches below read the parameter, and every caller passes the field or 0 while the
		// field is 0.
		if (this._highscoreSelection > 0 && (!this._highscoresLoaded || this._loadedScores == null))
		{
			this.HideAllInternet();
		}
		else
		{
			if (showMiddle)
			{
				switch (highscoreSelection)
				{
				case 0:
					this._buttonLocal.Color = Color.black;
					break;
				case 1:
					this._buttonEver.Color = Color.black;
					// The indexers throw on a missing key, but GetScores adds all seven keys
					// before it sets _highscoresLoaded.
					this._entries = this._loadedScores[HighscoreType.EVER_MIDDLE];
					break;
				case 2:
					this._buttonWeekly.Color = Color.black;
					this._entries = this._loadedScores[HighscoreType.WEEKLY_MIDDLE];
					break;
				case 3:
					this._buttonDaily.Color = Color.black;
					this._entries = this._loadedScores[HighscoreType.TODAY_MIDDLE];
					break;
				}
			}
			else
			{
				switch (highscoreSelection)
				{
				case 0:
					this._buttonLocal.Color = Color.black;
					break;
				case 1:
					this._buttonEver.Color = Color.black;
					this._entries = this._loadedScores[HighscoreType.EVER];
					break;
				case 2:
					this._buttonWeekly.Color = Color.black;
					this._entries = this._loadedScores[HighscoreType.WEEKLY];
					break;
				case 3:
					this._buttonDaily.Color = Color.black;
					this._entries = this._loadedScores[HighscoreType.TODAY];
					break;
				}
			}
			// Local rows are numbered 1 to n, and rows past the stored entries show "---".
			if (highscoreSelection == 0)
			{
				for (int i = 0; i < this._textPlaces.Length; i++)
				{
					SpriteText placeText = this._textPlaces[i];
					placeText.Text = (i + 1).ToString() + ".";
					placeText.Color = Color.white;
					this._textNames[i].Color = Color.white;
					this._textScores[i].Color = Color.white;
					if (i < this._localEntries.Count)
					{
						this._textNames[i].Text = this._localEntries[i]._name;
						this._textScores[i].Text = this._localEntries[i]._score;
					}
					else
					{
						this._textNames[i].Text = "---";
						this._textScores[i].Text = "---";
					}
				}
			}
			else
			{
				for (int j = 0; j < this._textPlaces.Length; j++)
				{
					if (j < this._entries.Count)
					{
						string text = (j + 1).ToString();
						this._textPlaces[j].Color = Color.white;
						this._textNames[j].Color = Color.white;
						this._textScores[j].Color = Color.white;
						if (this._matchHighscore && showMiddle)
						{
							// In the match view, the place number comes from the _position that
							// SetHighscoreMatch computed. The row equal to the posted name and
							// score turns yellow.
							text = this._entries[j]._position;
							if (this._entries[j]._name == HighscoreBehaviour._nameToAdd && this._entries[j]._score == HighscoreBehaviour._scoreToAdd)
							{
								this._textPlaces[j].Color = Color.yellow;
								this._textNames[j].Color = Color.yellow;
								this._textScores[j].Color = Color.yellow;
							}
						}
						this._textPlaces[j].Text = text + ".";
						this._textNames[j].Text = this._entries[j]._name;
						this._textScores[j].Text = this._entries[j]._score;
					}
					else
					{
						// Rows past the fetched entries show "-" and "---".
						this._textPlaces[j].Text = "-";
						this._textNames[j].Text = "---";
						this._textScores[j].Text = "---";
					}
				}
			}
			// The Best/Match toggle appears only on an online tab after a score was posted.
			if (this._highscoreSelection != 0 && this._matchHighscore)
			{
				this._buttonBestMatch.SetActive(true);
			}
			else
			{
				this._buttonBestMatch.SetActive(false);
			}
		}
	}

	public IEnumerator AddScore(string name, string score)
	{
		LoggerManager.Info("AddScore");
		this._msg = "Adding Scores";
		string secretKey = "YOUR_SECRET_KEY";
		string addScoreUrl = "http://highscores.example/unitytest/moorhase/addscore.php?";
		// The hash is the lowercase MD5 of the name, the score and the key string joined. Only the
		// name is URL-escaped, and the score goes in as it stands.
		string hash = Highscore.CalculateMD5(name + score + secretKey);
		hash = hash.ToLower();
		WWW hs_get = new WWW(addScoreUrl + "name=" + WWW.EscapeURL(name) + "&score=" + score + "&hash=" + hash);
		LoggerManager.Info("Getting WWW");
		// Polls the request every 0.2 seconds until it finishes.
		while (!hs_get.isDone)
		{
			yield return new WaitForSeconds(0.2f);
		}
		try
		{
			LoggerManager.Info("Got scores");
			// A failed post is only logged. The fetch below still runs and passes the posted name
			// and score.
			if (hs_get.error != null)
			{
				Debug.LogWarning("Error posting highscore");
			}
			LoggerManager.Info("posted highscore");
			// Clearing the action removes the posting label from OnGUI.
			HighscoreBehaviour._action = 0;
			base.StartCoroutine(this.GetScores(this._loadedScores, HighscoreBehaviour._nameToAdd, HighscoreBehaviour._scoreToAdd));
		}
		catch (Exception exc)
		{
			LoggerManager.Error(exc.Message);
		}
	}

	public IEnumerator GetScores(Dictionary<HighscoreType, List<HighscoreSetting>> scores, string name, string score)
	{
		LoggerManager.Info("GetScores");
		this._msg = "Getting Scores";
		// Both the name and the score go along with the fetch. A score of "0" is sent when nothing
		// was posted.
		WWW hs_get = new WWW(this._highscoreURL + "?name=" + WWW.EscapeURL(name) + "&score=" + score);
		while (!hs_get.isDone)
		{
			yield return new WaitForSeconds(0.2f);
		}
		LoggerManager.Info("Got scores");
		if (hs_get.error != null)
		{
			this._msg = "Error loading scores";
			// On a failed request, _highscoresLoaded stays false, so the online rows are blanked
			// and OnGUI shows the error in _msg. _matchHighscore is passed as showMiddle.
			this.ChangeHighscore(this._highscoreSelection, this._matchHighscore);
		}
		else
		{
			string content = Encoding.UTF8.GetString(hs_get.bytes);
			try
			{
				// Fresh lists replace those of any earlier fetch. The LOCAL key stays empty.
				scores[HighscoreType.LOCAL] = new List<HighscoreSetting>();
				scores[HighscoreType.TODAY] = new List<HighscoreSetting>();
				scores[HighscoreType.WEEKLY] = new List<HighscoreSetting>();
				scores[HighscoreType.EVER] = new List<HighscoreSetting>();
				scores[HighscoreType.TODAY_MIDDLE] = new List<HighscoreSetting>();
				scores[HighscoreType.WEEKLY_MIDDLE] = new List<HighscoreSetting>();
				scores[HighscoreType.EVER_MIDDLE] = new List<HighscoreSetting>();
				// The response is split on ___SETTING___ separators. The first six sections go, in
				// order, to TODAY, WEEKLY, EVER, TODAY_MIDDLE, WEEKLY_MIDDLE and EVER_MIDDLE.
				// Lines end in CRLF and read "name;score:value", so "player1;score:120" gives the
				// name "player1" and the score "120". Fewer than six sections, or a line without
				// ";score:", throws and is caught below.
				string[] lists = content.Split(new string[]
				{
					"___SETTING___"
				}, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < 6; i++)
				{
					string[] lines = lists[i].Split(new string[]
					{
						"\r\n"
					}, StringSplitOptions.RemoveEmptyEntries);
					for (int j = 0; j < lines.Length; j++)
					{
						HighscoreSetting highscoreSetting = new HighscoreSetting();
						string[] parts = lines[j].Split(new string[]
						{
							";score:"
						}, StringSplitOptions.None);
						highscoreSetting._name = parts[0];
						highscoreSetting._score = parts[1];
						if (i == 0)
						{
							scores[HighscoreType.TODAY].Add(highscoreSetting);
						}
						else if (i == 1)
						{
							scores[HighscoreType.WEEKLY].Add(highscoreSetting);
						}
						else if (i == 2)
						{
							scores[HighscoreType.EVER].Add(highscoreSetting);
						}
						else if (i == 3)
						{
							scores[HighscoreType.TODAY_MIDDLE].Add(highscoreSetting);
						}
						else if (i == 4)
						{
							scores[HighscoreType.WEEKLY_MIDDLE].Add(highscoreSetting);
						}
						else if (i == 5)
						{
							scores[HighscoreType.EVER_MIDDLE].Add(highscoreSetting);
						}
					}
				}
				if (this._matchHighscore)
				{
					string[] allLines = content.Split(new string[]
					{
						"\r\n"
					}, StringSplitOptions.RemoveEmptyEntries);
					// After a post, the last three non-empty lines of the whole response carry the
					// place numbers for the today, weekly and ever match lists.
					string todayMatch = allLines[allLines.Length - 3];
					string weeklyMatch = allLines[allLines.Length - 2];
					string everMatch = allLines[allLines.Length - 1];
					this.SetHighscoreMatch(todayMatch, scores[HighscoreType.TODAY_MIDDLE]);
					this.SetHighscoreMatch(weeklyMatch, scores[HighscoreType.WEEKLY_MIDDLE]);
					this.SetHighscoreMatch(everMatch, scores[HighscoreType.EVER_MIDDLE]);
				}
				// Set only after everything has parsed, so a parse error leaves the loading label
				// up.
				this._highscoresLoaded = true;
				this.ChangeHighscore(this._highscoreSelection, this._matchHighscore);
			}
			catch (Exception exc)
			{
				// The exception text is appended to the message that OnGUI shows while loading has
				// not succeeded.
				this._msg = this._msg + exc.Message + ": " + exc.Source + "\n " + exc.StackTrace;
			}
		}
	}

	/// <summary>
	/// Finds the posted entry's index, or assumes 3 when it is absent. It then numbers row j as
	/// match + j − index. With match "42" and the entry at index 2, rows 0 to 4 become 40, 41, 42,
	/// 43 and 44. int.Parse throws on a non-numeric match line.
	/// </summary>
	private void SetHighscoreMatch(string match, List<HighscoreSetting> settings)
	{
		int postedIndex = 3;
		for (int i = 0; i < settings.Count; i++)
		{
			if (settings[i]._name == HighscoreBehaviour._nameToAdd && settings[i]._score == HighscoreBehaviour._scoreToAdd)
			{
				postedIndex = i;
				break;
			}
		}
		for (int j = 0; j < settings.Count; j++)
		{
			settings[j]._position = (j + int.Parse(match) - postedIndex).ToString();
		}
	}
}
