/*
 * Sets up the ConfigFloor4 table. Init assigns the name, then thirteen times creates a
 * ConfigFloor4, sets its id (0 to 12, in order) and a 13-value grids array, and adds it to
 * allDatas with the id as key. The base Init is invoked last.
 */
namespace DataClass
{
    //4层
    public class ConfigFloor4Manager : ConfigDataManager<ConfigFloor4Manager, ConfigFloor4>
    {
        public override void Init()
        {
            name = "ConfigFloor4";
            // A single reference carries each new entry to allDatas; every block begins with new,
            // so the reuse never overwrites a stored entry.
            ConfigFloor4 _src = null;
			_src = new ConfigFloor4();
			_src.id = 0;
			_src.grids = new int[]{3,3,3,3,3,3,4,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor4();
			_src.id = 1;
			_src.grids = new int[]{3,3,3,3,3,3,1,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor4();
			_src.id = 2;
			_src.grids = new int[]{3,3,3,3,3,3,0,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor4();
			_src.id = 3;
			// From here through id 8, the values that are not 3 sit only in positions 5 to 7, the
			// cells around the centre; the other positions stay 3.
			_src.grids = new int[]{3,3,3,3,3,4,105,4,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor4();
			_src.id = 4;
			_src.grids = new int[]{3,3,3,3,3,211,0,212,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor4();
			_src.id = 5;
			_src.grids = new int[]{3,3,3,3,3,0,205,0,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor4();
			_src.id = 6;
			_src.grids = new int[]{3,3,3,3,3,0,200,0,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor4();
			_src.id = 7;
			_src.grids = new int[]{3,3,3,3,3,0,205,0,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor4();
			_src.id = 8;
			_src.grids = new int[]{3,3,3,3,3,210,106,210,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor4();
			_src.id = 9;
			_src.grids = new int[]{3,3,3,3,3,3,106,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor4();
			_src.id = 10;
			_src.grids = new int[]{3,3,3,3,3,3,0,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor4();
			_src.id = 11;
			_src.grids = new int[]{3,3,3,3,3,3,2,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor4();
			_src.id = 12;
			_src.grids = new int[]{3,3,3,3,3,3,3,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);

            // Runs after the last entry is added, so the base class handles a complete set.
            base.Init();
        }
    }
}
