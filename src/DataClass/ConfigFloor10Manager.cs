/*
 * Fills the ConfigFloor10 table, built once when the manager's static instance is created. It adds
 * 13 rows, ids 0 to 12 as dictionary keys, each a 13-entry grids array. A cell is read as
 * allDatas[row].grids[column], counted from 0.
 */
namespace DataClass
{
    public class ConfigFloor10Manager : ConfigDataManager<ConfigFloor10Manager, ConfigFloor10>
    {
        /// <summary>
        /// Rows are added in id order through one reused temp variable; each Add stores the current
        /// object before temp points to a new one. A repeated id would make Dictionary.Add throw.
        /// </summary>
        public override void Init()
        {
            name = "ConfigFloor10";
            ConfigFloor10 temp = null;
            temp = new ConfigFloor10
            { id = 0, grids = new int[] { 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            // Example: allDatas[1].grids[6] is 1 and allDatas[11].grids[6] is 2, each the only
            // such value here.
            temp = new ConfigFloor10
            { id = 1, grids = new int[] { 3, 4, 4, 4, 3, 3, 1, 3, 3, 4, 4, 4, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor10
            { id = 2, grids = new int[] { 3, 206, 206, 206, 3, 3, 0, 3, 3, 207, 207, 207, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor10
            { id = 3, grids = new int[] { 3, 206, 209, 206, 11, 11, 202, 11, 11, 207, 209, 207, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor10
            { id = 4, grids = new int[] { 3, 206, 206, 206, 3, 3, 0, 3, 3, 207, 207, 207, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor10
            { id = 5, grids = new int[] { 3, 3, 3, 4, 4, 3, 113, 3, 4, 4, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            // Rows 6, 8 and 10 hold identical arrays, as do rows 7 and 9; each row still gets its
            // own array instance.
            temp = new ConfigFloor10
            { id = 6, grids = new int[] { 3, 3, 3, 205, 205, 10, 0, 10, 205, 205, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor10
            { id = 7, grids = new int[] { 3, 3, 3, 4, 4, 3, 202, 3, 4, 4, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor10
            { id = 8, grids = new int[] { 3, 3, 3, 205, 205, 10, 0, 10, 205, 205, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor10
            { id = 9, grids = new int[] { 3, 3, 3, 4, 4, 3, 202, 3, 4, 4, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor10
            { id = 10, grids = new int[] { 3, 3, 3, 205, 205, 10, 0, 10, 205, 205, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor10
            { id = 11, grids = new int[] { 3, 3, 3, 3, 3, 3, 2, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            temp = new ConfigFloor10
            { id = 12, grids = new int[] { 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3 } };
            allDatas.Add(temp.id, temp);
            // Called after the last row; the base hook is empty.
            base.Init();
        }
    }
}
