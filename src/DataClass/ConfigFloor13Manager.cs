/*
 * Fills the ConfigFloor13 table when the static instance is built and its constructor calls Init.
 * It adds 13 rows with ids 0 to 12, each a 13-entry grids array. A cell is read as
 * allDatas[row].grids[column], counted from 0.
 */
namespace DataClass
{
    public class ConfigFloor13Manager : ConfigDataManager<ConfigFloor13Manager, ConfigFloor13>
    {
        /// <summary>
        /// The reused temp variable is safe because each object is already in the dictionary before
        /// temp is reassigned. A repeated id would make Dictionary.Add throw.
        /// </summary>
        public override void Init()
        {
            name = "ConfigFloor13";
            ConfigFloor13 temp = null;
            temp = new ConfigFloor13
            { id = 0, grids = new int[] { 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor13
            { id = 1, grids = new int[] { 3, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 3 } };
            allDatas.Add(temp.id, temp);
            // Example: allDatas[2].grids[10] is 1 and allDatas[9].grids[3] is 2; each is the only
            // such value here.
            temp = new ConfigFloor13
            { id = 2, grids = new int[] { 3, 211, 0, 0, 0, 114, 0, 0, 0, 0, 1, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor13
            { id = 3, grids = new int[] { 3, 0, 3, 3, 3, 0, 3, 3, 3, 3, 0, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor13
            { id = 4, grids = new int[] { 3, 112, 3, 231, 3, 0, 3, 3, 3, 3, 0, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor13
            { id = 5, grids = new int[] { 3, 0, 4, 4, 4, 0, 4, 3, 115, 10, 0, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor13
            { id = 6, grids = new int[] { 3, 210, 0, 0, 0, 113, 0, 3, 226, 3, 0, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor13
            { id = 7, grids = new int[] { 3, 3, 3, 3, 3, 3, 0, 3, 3, 3, 0, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor13
            { id = 8, grids = new int[] { 3, 3, 3, 4, 4, 4, 0, 4, 4, 4, 0, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor13
            { id = 9, grids = new int[] { 3, 3, 3, 2, 0, 0, 0, 113, 0, 0, 0, 3, 3 } };
            allDatas.Add(temp.id, temp);
            // Rows 0 and 10 through 12 hold only 3.
            temp = new ConfigFloor13
            { id = 10, grids = new int[] { 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor13
            { id = 11, grids = new int[] { 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor13
            { id = 12, grids = new int[] { 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            // Called after the last row; the base hook adds nothing.
            base.Init();
        }
    }
}
