/*
 * Fills the ConfigFloor12 table during construction of the static instance. It adds 13 rows, ids 0
 * to 12, each with a 13-entry grids array. A value is read as allDatas[row].grids[column],
 * zero-based.
 */
namespace DataClass
{
    public class ConfigFloor12Manager : ConfigDataManager<ConfigFloor12Manager, ConfigFloor12>
    {
        /// <summary>
        /// Rows are added in order through a reused temp variable; each Add keeps its own object. A
        /// repeated id would make Dictionary.Add throw.
        /// </summary>
        public override void Init()
        {
            name = "ConfigFloor12";
            ConfigFloor12 temp = null;
            temp = new ConfigFloor12
            { id = 0, grids = new int[] { 3, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor12
            { id = 1, grids = new int[] { 3, 0, 0, 0, 0, 111, 0, 0, 0, 0, 0, 113, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor12
            { id = 2, grids = new int[] { 3, 0, 3, 3, 4, 4, 4, 4, 3, 3, 3, 0, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor12
            { id = 3, grids = new int[] { 3, 203, 3, 3, 0, 0, 0, 113, 3, 3, 3, 0, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor12
            { id = 4, grids = new int[] { 3, 0, 3, 4, 12, 4, 3, 0, 3, 4, 3, 0, 3 } };
            allDatas.Add(temp.id, temp);
            // Example: allDatas[5].grids[12] is 2 and allDatas[9].grids[12] is 1. They are the
            // only rows that do not end in 3.
            temp = new ConfigFloor12
            { id = 5, grids = new int[] { 3, 112, 3, 113, 111, 113, 3, 0, 11, 0, 3, 0, 2 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor12
            { id = 6, grids = new int[] { 3, 0, 3, 112, 221, 112, 3, 0, 3, 113, 3, 0, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor12
            { id = 7, grids = new int[] { 3, 0, 3, 4, 4, 4, 3, 0, 3, 0, 10, 0, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor12
            { id = 8, grids = new int[] { 3, 0, 0, 0, 0, 0, 0, 0, 3, 3, 3, 112, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor12
            { id = 9, grids = new int[] { 3, 3, 4, 10, 4, 3, 4, 10, 4, 3, 3, 0, 1 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor12
            { id = 10, grids = new int[] { 3, 3, 210, 112, 111, 3, 210, 113, 113, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor12
            { id = 11, grids = new int[] { 3, 3, 210, 111, 204, 3, 211, 113, 205, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            // Row 12 holds only 3.
            temp = new ConfigFloor12
            { id = 12, grids = new int[] { 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            // Called once the table is full; the base hook is empty.
            base.Init();
        }
    }
}
