/*
 * Fills the ConfigFloor0 table with a fixed grid of integer codes. Init runs once, from the base
 * constructor, when the static instance is built. It adds 13 rows, ids 0 to 12, each holding a
 * 13-entry array. A cell is then read as allDatas[row].grids[column], both counted from 0.
 */
namespace DataClass
{
    public class ConfigFloor0Manager : ConfigDataManager<ConfigFloor0Manager, ConfigFloor0>
    {
        /// <summary>
        /// Each temp object is added before the variable is reassigned, so every row keeps its own
        /// array. Reusing an id would make Dictionary.Add throw while the static instance is being
        /// built.
        /// </summary>
        public override void Init()
        {
            name = "ConfigFloor0";
            ConfigFloor0 temp = null;
            // Example: allDatas[0].grids[6] is 1, the only 1 in this table; every row here begins
            // and ends with 3.
            temp = new ConfigFloor0
            { id = 0, grids = new int[] { 3, 3, 3, 3, 3, 3, 1, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor0
            { id = 1, grids = new int[] { 3, 3, 3, 3, 3, 3, 101, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor0
            { id = 2, grids = new int[] { 3, 3, 3, 3, 3, 3, 101, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor0
            { id = 3, grids = new int[] { 3, 3, 3, 3, 3, 3, 100, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor0
            { id = 4, grids = new int[] { 3, 3, 3, 3, 3, 3, 212, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor0
            { id = 5, grids = new int[] { 3, 3, 3, 3, 3, 3, 211, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor0
            { id = 6, grids = new int[] { 3, 3, 3, 3, 3, 4, 210, 4, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor0
            { id = 7, grids = new int[] { 3, 3, 3, 3, 4, 0, 0, 0, 4, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor0
            { id = 8, grids = new int[] { 3, 3, 3, 3, 0, 21, 0, 22, 0, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor0
            { id = 9, grids = new int[] { 3, 3, 3, 3, 0, 0, 0, 0, 0, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor0
            { id = 10, grids = new int[] { 3, 3, 3, 3, 0, 0, 0, 0, 0, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor0
            { id = 11, grids = new int[] { 3, 3, 3, 3, 3, 0, 0, 0, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor0
            { id = 12, grids = new int[] { 3, 3, 3, 3, 3, 3, 0, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            // Runs last, after every row is in; the base hook adds nothing.
            base.Init();
        }
    }
}
