/*
 * Creates the ConfigFloor9 table in code. Init sets the name and builds thirteen ConfigFloor9 rows
 * with ids 0 to 12, each with a 13-value grids array. It adds every row to allDatas under its id
 * and then calls the base Init. Some rows repeat earlier ones, but each still gets its own object
 * and array.
 */
namespace DataClass
{
    //9层
    public class ConfigFloor9Manager : ConfigDataManager<ConfigFloor9Manager, ConfigFloor9>
    {
        public override void Init()
        {
            name = "ConfigFloor9";
            // Reused for each row; since every block begins with new, rows already added are never
            // changed.
            ConfigFloor9 _src = null;
			_src = new ConfigFloor9();
			_src.id = 0;
			_src.grids = new int[]{3,3,3,3,3,3,3,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor9();
			_src.id = 1;
			_src.grids = new int[]{3,3,3,4,3,4,4,4,3,4,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor9();
			_src.id = 2;
			_src.grids = new int[]{3,3,3,203,10,204,204,204,3,205,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor9();
			_src.id = 3;
			_src.grids = new int[]{3,3,3,203,3,4,4,4,4,111,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor9();
			_src.id = 4;
			_src.grids = new int[]{3,3,3,108,3,205,205,205,111,0,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor9();
			_src.id = 5;
			_src.grids = new int[]{3,3,4,10,4,4,4,4,4,11,4,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor9();
			_src.id = 6;
			_src.grids = new int[]{3,1,0,0,0,0,108,0,0,0,0,2,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor9();
			_src.id = 7;
			_src.grids = new int[]{3,3,3,10,3,4,4,4,4,11,4,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor9();
			_src.id = 8;
			_src.grids = new int[]{3,3,3,203,3,205,205,205,111,0,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor9();
			_src.id = 9;
			_src.grids = new int[]{3,3,3,108,3,4,4,4,3,111,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor9();
			_src.id = 10;
			// Holds the same values as id 2, in a separate array.
			_src.grids = new int[]{3,3,3,203,10,204,204,204,3,205,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor9();
			_src.id = 11;
			_src.grids = new int[]{3,3,3,3,3,3,3,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor9();
			_src.id = 12;
			// Ids 0, 11 and 12 are all 3, and every row here starts and ends with 3.
			_src.grids = new int[]{3,3,3,3,3,3,3,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);

            // Placed after the last Add so the base Init sees all thirteen rows.
            base.Init();
        }
    }
}
