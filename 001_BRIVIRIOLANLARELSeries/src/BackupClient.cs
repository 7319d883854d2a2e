/*
 * Reads one unit's backup memory through a single client and returns it as text lines. The unit ID
 * string comes first. Then, for each memory type, a size query decides how many indexed data
 * records to fetch, and they are appended in order. Any failed request throws IOException and the
 * partial list is discarded.
 */
using System.Collections.Generic;
using System.IO;

namespace BRIVIRIO.LANLARELSeries
{
    public class BackupClient
    {
        private ProductModelClient Client { get; set; }

        public BackupClient(ProductModelClient client)
        {
            this.Client = client;
        }

        public List<string> ExecutionBackup(MultiDisplayUnitID id, System.Action<int> countAction = null)
        {
            List<string> backupDataStrings = new List<string>();
            backupDataStrings.Add(id.ToString());

            int count = id.Model.BackupMemoryTypeCount();
            // Type numbers run from 0 up to and including the count, so a count of 2 makes three
            // size-and-data rounds.
            for (int type = 0; type <= count; type++)
            {
                int dataCount = this.RequestBackupMemorySizeToUnit(type);
                List<string> datas =　this.RequestBackupDataToUnit(dataCount, type);
                backupDataStrings.AddRange(datas);
                if(countAction != null)
                {
                    countAction(1);
                }
            }

            return backupDataStrings;
        }

        private int RequestBackupMemorySizeToUnit(int type)
        {
            // The commands are built for the model of the unit behind the client.
            var result = this.Client.SendToUnit(IO.BackupMemorySizeCommand.CreateGetCommand(this.Client.ProductModel, type), null);
            if(!result.IsSuccess)
            {
                throw new IOException();
            }

            return IO.BackupMemorySizeCommand.Parse(this.Client.ProductModel, result.Message);
        }

        private List<string> RequestBackupDataToUnit(int count, int type)
        {
            List<string> results = new List<string>();

            // Indexes run from 0 to count-1, so a size of 0 fetches nothing.
            for (int index = 0; index <= count - 1; index++)
            {
                var result = this.Client.SendToUnit(IO.BackupCommand.CreateGetCommand(this.Client.ProductModel, type, index), null);
                if (!result.IsSuccess)
                {
                    throw new IOException();
                }
                results.Add(result.Message);
            }

            return results;
        }
    }
}
