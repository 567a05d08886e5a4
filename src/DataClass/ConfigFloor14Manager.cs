/*
 * Fills the ConfigFloor14 table once, inside the constructor of the manager's static instance. It
 * adds 13 rows keyed by id 0 to 12, each a 13-entry grids array. A cell is read as
 * allDatas[row].grids[column], zero-based.
 */
namespace DataClass
{
    public class ConfigFloor14Manager : ConfigDataManager<ConfigFloor14Manager, ConfigFloor14>
    {
        /// <summary>
        /// Each object is added before the shared temp variable is reassigned, so every row keeps
        /// its own array. A repeated id would make Dictionary.Add throw.
        /// </summary>
        public override void Init()
        {
            name = "ConfigFloor14";
            ConfigFloor14 temp = null;
            temp = new ConfigFloor14
            { id = 0, grids = new int[] { 3, 4, 4, 4, 3, 4, 4, 4, 3, 4, 4, 4, 3 } };
            allDatas.Add(temp.id, temp);
            // Example: allDatas[1].grids[6] is 1 and allDatas[10].grids[6] is 2, each the only
            // such value in this table.
            temp = new ConfigFloor14
            { id = 1, grids = new int[] { 3, 211, 114, 0, 4, 0, 1, 0, 4, 206, 114, 211, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor14
            { id = 2, grids = new int[] { 3, 114, 0, 208, 116, 0, 0, 0, 116, 210, 0, 114, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor14
            { id = 3, grids = new int[] { 3, 0, 0, 210, 3, 0, 0, 0, 3, 210, 0, 0, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor14
            { id = 4, grids = new int[] { 3, 4, 114, 4, 3, 4, 10, 4, 3, 4, 114, 4, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor14
            { id = 5, grids = new int[] { 3, 206, 0, 0, 4, 0, 0, 0, 4, 0, 0, 207, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor14
            { id = 6, grids = new int[] { 3, 0, 0, 0, 114, 0, 209, 0, 114, 0, 0, 0, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor14
            { id = 7, grids = new int[] { 3, 4, 115, 4, 3, 4, 10, 4, 3, 4, 115, 4, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor14
            { id = 8, grids = new int[] { 3, 0, 0, 0, 4, 0, 0, 0, 4, 0, 0, 0, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor14
            { id = 9, grids = new int[] { 3, 210, 0, 0, 114, 0, 0, 0, 114, 0, 0, 210, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor14
            { id = 10, grids = new int[] { 3, 0, 208, 0, 3, 0, 2, 0, 3, 0, 207, 0, 3 } };
            allDatas.Add(temp.id, temp);
            // Rows 11 and 12 hold only 3.
            temp = new ConfigFloor14
            { id = 11, grids = new int[] { 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor14
            { id = 12, grids = new int[] { 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            // Runs after all rows are in; the base hook is empty.
            base.Init();
        }
    }
}
