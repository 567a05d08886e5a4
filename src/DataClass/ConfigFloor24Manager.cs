/*
 * Builds the ConfigFloor24 table in code. Init names the table, creates thirteen ConfigFloor24
 * entries with ids 0 through 12, gives each a 13-value grids array, and adds each one to the
 * inherited allDatas keyed by its id. It then calls the base Init. Read in id order, the arrays
 * form a 13-by-13 block of integers.
 */
namespace DataClass
{
    //24层
    public class ConfigFloor24Manager : ConfigDataManager<ConfigFloor24Manager, ConfigFloor24>
    {
        public override void Init()
        {
            name = "ConfigFloor24";
            // This variable is reused for every entry, but each block allocates a fresh object
            // before setting fields, so entries already added to allDatas are left untouched.
            ConfigFloor24 _src = null;
			_src = new ConfigFloor24();
			_src.id = 0;
			_src.grids = new int[]{3,3,3,3,3,3,3,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor24();
			_src.id = 1;
			_src.grids = new int[]{3,3,3,3,3,3,0,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor24();
			_src.id = 2;
			_src.grids = new int[]{3,3,3,3,3,3,26,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor24();
			_src.id = 3;
			_src.grids = new int[]{3,3,3,3,3,3,0,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor24();
			_src.id = 4;
			_src.grids = new int[]{3,3,4,4,3,3,4,3,3,4,4,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor24();
			_src.id = 5;
			_src.grids = new int[]{3,3,205,0,3,3,132,3,3,0,205,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor24();
			_src.id = 6;
			_src.grids = new int[]{3,3,124,130,11,0,0,0,11,130,124,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor24();
			_src.id = 7;
			_src.grids = new int[]{3,3,220,0,3,3,130,3,3,0,222,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor24();
			_src.id = 8;
			_src.grids = new int[]{3,3,3,3,3,3,4,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor24();
			_src.id = 9;
			_src.grids = new int[]{3,3,3,3,3,3,131,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor24();
			_src.id = 10;
			_src.grids = new int[]{3,3,3,3,3,3,2,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor24();
			_src.id = 11;
			_src.grids = new int[]{3,3,3,3,3,3,0,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor24();
			_src.id = 12;
			// Like id 0, this row is all 3, and every row here starts and ends with 3.
			_src.grids = new int[]{3,3,3,3,3,3,3,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);

            // Called only after the last Add, so the base Init sees all thirteen entries.
            base.Init();
        }
    }
}
