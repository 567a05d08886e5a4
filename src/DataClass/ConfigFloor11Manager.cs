/*
 * Fills the ConfigFloor11 table once, when the static instance is built and its constructor runs
 * Init. It stores 13 rows keyed by id 0 to 12, each a 13-entry grids array. A cell is reached as
 * allDatas[row].grids[column] from 0.
 */
namespace DataClass
{
    public class ConfigFloor11Manager : ConfigDataManager<ConfigFloor11Manager, ConfigFloor11>
    {
        /// <summary>
        /// One temp variable is reused; Add has already stored the previous object before temp is
        /// replaced, so rows stay distinct. A repeated id would make Dictionary.Add throw.
        /// </summary>
        public override void Init()
        {
            name = "ConfigFloor11";
            ConfigFloor11 temp = null;
            temp = new ConfigFloor11
            { id = 0, grids = new int[] { 3, 3, 3, 3, 3, 4, 4, 4, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            // Example: allDatas[1].grids[10] is 1, and row 7 has 2 at index 6; each is the only
            // such value in this table.
            temp = new ConfigFloor11
            { id = 1, grids = new int[] { 3, 3, 3, 3, 3, 230, 111, 203, 3, 3, 1, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor11
            { id = 2, grids = new int[] { 3, 3, 3, 3, 3, 111, 111, 111, 3, 4, 0, 4, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor11
            { id = 3, grids = new int[] { 3, 4, 4, 4, 4, 4, 11, 3, 3, 0, 109, 110, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor11
            { id = 4, grids = new int[] { 3, 0, 0, 0, 0, 0, 0, 3, 3, 0, 0, 0, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor11
            { id = 5, grids = new int[] { 3, 0, 109, 109, 3, 4, 4, 4, 3, 109, 0, 0, 3 } };
            allDatas.Add(temp.id, temp);
            // Every row keeps 3 at index 0 and index 12.
            temp = new ConfigFloor11
            { id = 6, grids = new int[] { 3, 0, 109, 204, 3, 210, 109, 0, 3, 211, 109, 0, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor11
            { id = 7, grids = new int[] { 3, 110, 4, 4, 4, 109, 2, 0, 4, 4, 4, 0, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor11
            { id = 8, grids = new int[] { 3, 0, 0, 0, 0, 0, 0, 0, 0, 0, 109, 0, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor11
            { id = 9, grids = new int[] { 3, 4, 10, 4, 4, 4, 10, 4, 4, 10, 4, 4, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor11
            { id = 10, grids = new int[] { 3, 0, 110, 210, 3, 210, 110, 0, 3, 110, 0, 210, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor11
            { id = 11, grids = new int[] { 3, 0, 206, 210, 3, 210, 207, 0, 3, 0, 208, 210, 3 } };
            allDatas.Add(temp.id, temp);
            // Row 12 holds only 3.
            temp = new ConfigFloor11
            { id = 12, grids = new int[] { 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            // Runs after all rows are added; the base hook does nothing.
            base.Init();
        }
    }
}
