/*
 * Checks that TableData writes its client and debtor lists and reads them back, and that reading
 * with no table.xml in the data/table folder leaves both lists empty. The round-trip test saves a
 * longer table and then a shorter one, so the second save must fully replace the first.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Search_Lannorio_System.Tests
{
    /// <summary>
    /// Both tests use the one table.xml, so they stay in one class and never run at once.
    /// </summary>
    public class TableDataTests
    {
        string table = DataFolder.Create("table");

        [Fact]
        public void SerializeThenDeserializeGivesTheClientsAndDebtorsBack()
        {
            // The 500-character name makes this first save larger than the second, and one list
            // serves as both clients and debtors.
            var longer = new List<Client> { new Client { NameOrganization = new string('x', 500) }, new Client() };
            new TableData(longer, longer).Serialize();
            var debtor = new Client { TypeOrganization = "ТОВ", NameOrganization = "Ромашка", Code = "12345678", IsBankrut = true, Url = "https://notice.example/1" };
            new TableData(new List<Client> { debtor }, new List<Client> { debtor }).Serialize();

            var loaded = new TableData();
            loaded.Deserialize();

            // The shorter table saved last is read whole, with nothing of the longer one left.
            foreach (var clients in new[] { loaded.Clients, loaded.Debtors })
            {
                var client = Assert.Single(clients);
                Assert.Equal("ТОВ", client.TypeOrganization);
                Assert.Equal("Ромашка", client.NameOrganization);
                Assert.Equal("12345678", client.Code);
                Assert.True(client.IsBankrut);
                Assert.Equal("https://notice.example/1", client.Url);
            }
        }

        [Fact]
        public void DeserializeWithNoTableLeavesBothListsEmpty()
        {
            // File.Delete does not throw when the file is absent, so this passes whichever test
            // runs first.
            File.Delete(Path.Combine(table, "table.xml"));
            // Both lists start non-empty, so the asserts show that Deserialize emptied them.
            var tableData = new TableData(new List<Client> { new Client() }, new List<Client> { new Client() });

            tableData.Deserialize();

            Assert.Empty(tableData.Clients);
            Assert.Empty(tableData.Debtors);
        }
    }
}
