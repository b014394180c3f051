// Stand-in for the COM type JRO.JetEngine (Jet/ACE database compaction). There is no COM under
// Mono: DbHandler.compactAndRepair activates it by CLSID, the activation fails here and the
// program's own catch handles it. Only the type is given.
namespace JRO
{
    public interface JetEngine
    {
        void CompactDatabase(string sourceConnection, string destConnection);
    }
}
