/*
 * Keeps the search view's client and debtor lists and saves or loads them as XML in
 * data\table\table.xml beside the executable. XmlSerializer uses the parameterless constructor and
 * the public list fields. Deserialize swaps in new list objects, so earlier references stop
 * tracking this instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Search_Lannorio_System
{
    [Serializable]
    public class TableData
    {
        public List<Client> Clients = new List<Client>();
        public List<Client> Debtors = new List<Client>();

        public TableData()
        {
        }

        public TableData(List<Client> clients, List<Client> debtors)
        {
            Clients = clients;
            Debtors = debtors;
        }

        public void Deserialize()
        {
            try
            {
                // Its result is unused; a missing folder throws here, before the lists are
                // cleared, so they keep their contents.
                Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath) + "\\data\\table");
                Clients.Clear();
                Debtors.Clear();
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(TableData));
                // Once past the clearing, a missing or unreadable table.xml leaves both lists
                // empty.
                using (FileStream fs = new FileStream(Path.GetDirectoryName(Application.ExecutablePath) + "\\data\\table\\table.xml", FileMode.Open))
                {

                    TableData tableData = (TableData)xmlSerializer.Deserialize(fs);
                    Clients = tableData.Clients;
                    Debtors = tableData.Debtors;
                }
            }
            catch
            {
            }
        }

        public void Serialize()
        {
            // Deleting first means OpenOrCreate starts from an empty file, so no bytes from a
            // longer old document remain; errors from this call are not caught here.
            File.Delete(Path.GetDirectoryName(Application.ExecutablePath) + "\\data\\table\\table.xml");
            TableData tableData = new TableData(Clients, Debtors);
            XmlSerializer formatter = new XmlSerializer(typeof(TableData));
            try
            {
                using (FileStream fs = new FileStream(Path.GetDirectoryName(Application.ExecutablePath) + "\\data\\table\\table.xml", FileMode.OpenOrCreate))
                {
                    formatter.Serialize(fs, tableData);
                }
            }
            catch (IOException)
            {

            }
        }
    }
}
