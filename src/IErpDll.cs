/*
 * Contract for updating an ERP database's tables and installing its change-logging triggers.
 */
namespace NetErpDll {
    public interface IErpDll {
        bool UpdateDatabase(string Prov, string module, string BackEnd);
        bool UpdateCreateTriggerMaster(string Prov, string BackEnd);
        bool UpdateCreateTriggerTransaction(string Prov, string BackEnd);
    }
}
