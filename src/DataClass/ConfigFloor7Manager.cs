/*
 * Builds the ConfigFloor7 data in code. Init names the table and adds thirteen ConfigFloor7
 * entries, keyed by ids 0 to 12, to allDatas, each with a 13-value grids array. It then calls the
 * base Init. Every value comes from the literals below rather than being read at run time.
 */
namespace DataClass
{
    //7层
    public class ConfigFloor7Manager : ConfigDataManager<ConfigFloor7Manager, ConfigFloor7>
    {
        public override void Init()
        {
            name = "ConfigFloor7";
            // Holds only the entry being built; a new ConfigFloor7 is created for each id, so
            // stored entries stay distinct objects.
            ConfigFloor7 _src = null;
			_src = new ConfigFloor7();
			_src.id = 0;
			_src.grids = new int[]{3,4,4,4,4,4,4,4,4,4,4,4,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor7();
			_src.id = 1;
			_src.grids = new int[]{3,105,204,0,3,0,0,0,108,0,0,0,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor7();
			_src.id = 2;
			_src.grids = new int[]{3,0,3,0,10,0,3,0,3,203,0,0,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor7();
			_src.id = 3;
			_src.grids = new int[]{3,203,3,107,3,106,3,106,3,0,204,1,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor7();
			_src.id = 4;
			_src.grids = new int[]{3,0,10,0,3,0,3,0,10,202,0,203,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor7();
			_src.id = 5;
			_src.grids = new int[]{3,0,3,0,0,107,0,0,3,0,0,0,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor7();
			_src.id = 6;
			_src.grids = new int[]{3,0,4,4,4,4,4,4,4,4,4,4,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor7();
			_src.id = 7;
			_src.grids = new int[]{3,109,0,10,0,0,204,0,108,0,203,0,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor7();
			_src.id = 8;
			_src.grids = new int[]{3,109,4,4,0,3,4,4,4,4,4,108,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor7();
			_src.id = 9;
			_src.grids = new int[]{3,0,202,0,0,3,0,0,202,0,0,0,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor7();
			_src.id = 10;
			// Rows 10 and 12 differ only at position 6, where row 10 has 0 and row 12 has 3.
			_src.grids = new int[]{3,3,3,3,3,3,0,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor7();
			_src.id = 11;
			_src.grids = new int[]{3,3,3,3,3,3,0,10,207,108,206,2,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor7();
			_src.id = 12;
			_src.grids = new int[]{3,3,3,3,3,3,3,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);

            // Called once all thirteen rows are in allDatas, so the base Init sees the whole
            // table.
            base.Init();
        }
    }
}
