/*
 * Loads the ConfigFloor3 table by hand. Init names it and builds thirteen ConfigFloor3 records
 * whose ids 0 to 12 match their insertion order. Each record gets a 13-cell grids array and is
 * added to allDatas by id, and the method then defers to the base Init.
 */
namespace DataClass
{
    //3层
    public class ConfigFloor3Manager : ConfigDataManager<ConfigFloor3Manager, ConfigFloor3>
    {
        public override void Init()
        {
            name = "ConfigFloor3";
            // Starts as null but is reassigned to a new ConfigFloor3 before each use, so no two
            // stored entries share an object.
            ConfigFloor3 _src = null;
			_src = new ConfigFloor3();
			_src.id = 0;
			_src.grids = new int[]{3,3,3,3,3,3,4,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor3();
			_src.id = 1;
			_src.grids = new int[]{3,4,4,4,3,4,1,4,3,4,4,4,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor3();
			_src.id = 2;
			_src.grids = new int[]{3,206,0,206,3,104,105,104,3,207,0,207,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor3();
			_src.id = 3;
			_src.grids = new int[]{3,0,205,0,13,0,0,0,13,0,205,0,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor3();
			_src.id = 4;
			_src.grids = new int[]{3,206,0,206,3,104,0,104,3,207,0,207,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor3();
			_src.id = 5;
			_src.grids = new int[]{3,3,3,3,3,3,0,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor3();
			_src.id = 6;
			_src.grids = new int[]{3,3,3,3,3,4,13,4,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor3();
			_src.id = 7;
			_src.grids = new int[]{3,3,3,3,3,103,0,103,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor3();
			_src.id = 8;
			// Ids 8 and 10 carry identical grids, as do ids 9 and 11; each is its own array, so
			// changing one stored row does not affect its twin.
			_src.grids = new int[]{3,3,3,4,4,3,0,3,4,4,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor3();
			_src.id = 9;
			_src.grids = new int[]{3,3,3,203,203,10,0,10,203,203,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor3();
			_src.id = 10;
			_src.grids = new int[]{3,3,3,4,4,3,0,3,4,4,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor3();
			_src.id = 11;
			_src.grids = new int[]{3,3,3,203,203,10,0,10,203,203,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor3();
			_src.id = 12;
			_src.grids = new int[]{3,3,3,3,3,3,2,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);

            // Placed after every Add call so the base Init runs against the full table.
            base.Init();
        }
    }
}
