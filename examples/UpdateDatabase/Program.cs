// A caller of IErpDll: updates each module named, then installs the sync triggers.
// Usage: UpdateDatabase.exe "<Prov>" <BackEnd> <module>...
using System;
using NetErpDll;

namespace UpdateDatabase
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            IErpDll erp = new ErpDll();
            for (int i = 2; i < args.Length; i++)
                Console.WriteLine("UpdateDatabase " + args[i] + ": " + erp.UpdateDatabase(args[0], args[i], args[1]));
            Console.WriteLine("UpdateCreateTriggerMaster: " + erp.UpdateCreateTriggerMaster(args[0], args[1]));
            Console.WriteLine("UpdateCreateTriggerTransaction: " + erp.UpdateCreateTriggerTransaction(args[0], args[1]));
        }
    }
}
