/// <summary>
/// A log target that LoggerManager forwards every message to.
/// </summary>
public interface ILogger {

	void Info(string msg);

	void Warning(string msg);

	void Error(string msg);

	void Info(string msg, params string[] values);

	void Warning(string msg, params string[] values);

	void Error(string msg, params string[] values);
}
