/*
 * Populates the ConfigFloor2 table from literal values. Init sets the table name, then for each id
 * from 0 to 12 creates one ConfigFloor2, gives it a 13-entry grids array and stores it in allDatas
 * under that id. Once every row is stored it calls the base Init. The shared _src variable only
 * carries each new entry to its Add.
 */
namespace DataClass
{
    //2层
    public class ConfigFloor2Manager : ConfigDataManager<ConfigFloor2Manager, ConfigFloor2>
    {
        public override void Init()
        {
            name = "ConfigFloor2";
            ConfigFloor2 _src = null;
			_src = new ConfigFloor2();
			// The id must be assigned before Add, since Add takes it as the key; the ids here run
			// 0 to 12 with none repeated.
			_src.id = 0;
			_src.grids = new int[]{3,4,4,4,3,3,4,4,3,3,3,4,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor2();
			_src.id = 1;
			_src.grids = new int[]{3,0,23,0,3,3,209,108,3,3,3,206,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor2();
			_src.id = 2;
			_src.grids = new int[]{3,100,203,100,3,3,3,210,3,3,4,207,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor2();
			_src.id = 3;
			_src.grids = new int[]{3,10,100,0,3,3,4,210,4,3,202,202,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor2();
			_src.id = 4;
			_src.grids = new int[]{3,104,4,103,4,4,0,10,103,4,11,4,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor2();
			_src.id = 5;
			_src.grids = new int[]{3,0,102,0,202,0,10,103,10,0,100,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor2();
			_src.id = 6;
			_src.grids = new int[]{3,101,3,4,4,3,0,10,0,4,3,4,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor2();
			_src.id = 7;
			_src.grids = new int[]{3,0,3,0,211,10,104,3,0,204,4,210,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor2();
			_src.id = 8;
			_src.grids = new int[]{3,203,3,104,4,4,104,3,204,0,104,210,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor2();
			_src.id = 9;
			_src.grids = new int[]{3,104,3,206,104,210,0,3,208,2,3,203,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor2();
			_src.id = 10;
			_src.grids = new int[]{3,203,4,10,4,4,105,3,210,0,4,4,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor2();
			_src.id = 11;
			_src.grids = new int[]{3,104,0,0,0,103,1,3,3,0,203,203,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor2();
			_src.id = 12;
			// Only this final row is filled entirely with 3, though each earlier row still begins
			// and ends with 3.
			_src.grids = new int[]{3,3,3,3,3,3,3,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);

            base.Init();
        }
    }
}
