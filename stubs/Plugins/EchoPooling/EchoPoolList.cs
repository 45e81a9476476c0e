// Stand-in for the Echo pooling package (not the real package): a pool, the list of the copies
// registered in it.
using System.Collections.Generic;

public class EchoPoolList : List<EchoGameObject>
{
}
