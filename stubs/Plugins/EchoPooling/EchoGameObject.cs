// Stand-in for the Echo pooling package (not the real package): the component that makes a copy a
// pool object. Registered in its pool, it waits inactive until it is used.
using UnityEngine;

public class EchoGameObject : MonoBehaviour
{
    public void EchoPoolInit(EchoPoolList pool)
    {
        pool.Add(this);
    }

    // Ready for reuse: put away inactive; its children stay active for when it comes out.
    public void EchoPoolObjectInit()
    {
        gameObject.SetActive(false);
    }
}
