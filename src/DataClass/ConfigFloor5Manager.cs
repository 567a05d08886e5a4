/*
 * Defines the ConfigFloor5 table in code. Init sets the name, then for each id from 0 to 12
 * constructs a ConfigFloor5, fills its 13-element grids array from a literal and adds it to
 * allDatas keyed by that id. Once the thirteenth row is in, it calls the base Init.
 */
namespace DataClass
{
    //5层
    public class ConfigFloor5Manager : ConfigDataManager<ConfigFloor5Manager, ConfigFloor5>
    {
        public override void Init()
        {
            name = "ConfigFloor5";
            ConfigFloor5 _src = null;
			// Each block creates its own ConfigFloor5 and array before the Add, so reusing _src
			// leaves previously stored rows intact.
			_src = new ConfigFloor5();
			_src.id = 0;
			_src.grids = new int[]{3,4,4,4,3,4,4,4,3,4,4,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor5();
			_src.id = 1;
			_src.grids = new int[]{3,210,0,210,3,203,0,203,3,0,0,2,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor5();
			_src.id = 2;
			_src.grids = new int[]{3,0,0,0,3,107,203,0,3,0,0,0,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor5();
			_src.id = 3;
			_src.grids = new int[]{3,106,3,4,3,10,4,4,3,4,0,4,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor5();
			_src.id = 4;
			_src.grids = new int[]{3,0,11,205,11,105,0,202,0,0,0,0,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor5();
			_src.id = 5;
			_src.grids = new int[]{3,108,4,4,3,0,3,4,10,4,3,108,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor5();
			_src.id = 6;
			_src.grids = new int[]{3,0,210,0,3,202,3,107,107,107,3,210,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor5();
			_src.id = 7;
			_src.grids = new int[]{3,203,0,203,3,0,3,206,107,206,3,210,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor5();
			_src.id = 8;
			_src.grids = new int[]{3,0,203,0,3,0,3,4,0,4,3,107,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor5();
			_src.id = 9;
			_src.grids = new int[]{3,206,0,0,3,0,3,106,0,106,3,205,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor5();
			_src.id = 10;
			_src.grids = new int[]{3,3,4,4,4,10,3,0,106,0,3,205,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor5();
			_src.id = 11;
			_src.grids = new int[]{3,1,202,107,107,0,3,207,211,207,3,205,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor5();
			_src.id = 12;
			// Unlike rows 0 to 11, this closing row holds nothing but 3; every row has 3 at its
			// first and last index.
			_src.grids = new int[]{3,3,3,3,3,3,3,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);

            // Kept last so the base Init works on the filled allDatas.
            base.Init();
        }
    }
}
