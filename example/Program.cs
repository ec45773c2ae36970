/*
 * Evaluates a formula against a dictionary of polled values. It then hosts the Business Layer
 * service, writes engine 1's row to the Orion database, and creates, reads, lists and deletes a
 * custom poller through a proxy. The host is opened and the row written before the proxy is made,
 * and the host is closed whatever happens.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using ValteMex.NPM.BusinessLayer;
using ValteMex.NPM.Common;
using ValteMex.Orion.Common;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Example
{
    /// <summary>Uses NPM's common library as NPM's callers do.</summary>
    public static class Program
    {
        public static void Main()
        {
            // A custom poller's formula: the engine asks for each parameter's polled value.
            var polled = new Dictionary<string, object> { { "ifInOctets", 3145728 }, { "seconds", 60 } };
            string formula = "XtoMega({ifInOctets}) * 8 / {seconds}";
            // The lambda answers each name the engine asks for from polled. A name missing there
            // makes the dictionary indexer throw KeyNotFoundException.
            Console.WriteLine("{0} = {1}", formula, new CalculationEngine().Evaluate(formula, name => polled[name]));

            // The Business Layer (a stand-in here) and the Orion database row of its engine.
            var service = new NPMBusinessLayerService();
            var host = service.Open();
            try
            {
                // Deleting first removes any engine 1 row left by an earlier run, so the insert
                // below does not add a second row for that ID.
                SqlHelper.ExecuteNonQuery(SqlHelper.GetTextCommand("delete from dbo.Engines where EngineID = 1"));
                var engine = SqlHelper.GetTextCommand("insert into dbo.Engines (EngineID, ServerName, ServerType, BusinessLayerPort) values (1, 'localhost', 'Primary', @port)");
                engine.Parameters.AddWithValue("@port", ConfigurationManager.AppSettings["NPMBusinessLayerPort"]);
                SqlHelper.ExecuteNonQuery(engine);
                INPMBusinessLayer bl = NPMBusinessLayerProxy.CreateNPMBusinessLayerProxy(ex => Console.WriteLine("Business Layer error: " + ex.Message), 1);

                Guid id = bl.CreateCustomPoller(new CustomPoller { UniqueName = "cpmCPUTotal5min", OID = "1.3.6.1.4.1.9.9.109.1.1.1.1.5" });
                CustomPoller poller = bl.GetCustomPoller(id);
                Console.WriteLine("Created custom poller {0} ({1}) as {2}", poller.UniqueName, poller.OID, poller.ID);
                Console.WriteLine("Custom pollers: {0}", string.Join(", ", bl.GetAllCustomPollers().Select(p => p.UniqueName)));
                Console.WriteLine("MIB database available: {0}; OID 1.3.6.1.2.1.1.1: {1}", bl.IsMIBDatabaseAvailable(), bl.GetOid("1.3.6.1.2.1.1.1") == null ? "not looked up" : "found");
                bl.DeleteCustomPoller(id);
                Console.WriteLine("Deleted; custom pollers left: {0}", bl.GetAllCustomPollers().Count());
                try
                {
                    // The service throws a FaultException when the ID is no longer in its store,
                    // so this delete fails and the catch prints the type that reached the caller.
                    bl.DeleteCustomPoller(id);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Deleting it again failed: {0}", ex.GetType().Name);
                }
            }
            finally
            {
                // Closing in finally frees the endpoint even when a call above throws. Open runs
                // before the try, so a failed Open leaves no host to close.
                host.Close();
            }
        }
    }
}
