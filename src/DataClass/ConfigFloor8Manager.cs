/*
 * Sets up the ConfigFloor8 table from inline data. Init stores the name, then for each id from 0
 * to 12 makes a ConfigFloor8, gives it a literal 13-entry grids array and adds it to allDatas with
 * its id as key. When all thirteen are present it hands control to the base Init.
 */
namespace DataClass
{
    //8层
    public class ConfigFloor8Manager : ConfigDataManager<ConfigFloor8Manager, ConfigFloor8>
    {
        public override void Init()
        {
            name = "ConfigFloor8";
            // Reassigned to a fresh ConfigFloor8 at the top of each block, so every Add stores a
            // different object.
            ConfigFloor8 _src = null;
			_src = new ConfigFloor8();
			// Ids must stay unique because they are the allDatas keys; here they run 0 to 12 in
			// order.
			_src.id = 0;
			_src.grids = new int[]{3,4,3,4,3,4,3,4,3,4,4,4,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor8();
			_src.id = 1;
			_src.grids = new int[]{3,204,2,204,3,0,0,0,3,206,0,206,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor8();
			_src.id = 2;
			_src.grids = new int[]{3,210,0,210,10,108,106,107,10,0,201,0,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor8();
			_src.id = 3;
			_src.grids = new int[]{3,104,211,104,3,0,0,0,3,210,0,110,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor8();
			_src.id = 4;
			_src.grids = new int[]{3,4,107,3,4,4,0,4,4,3,4,109,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor8();
			_src.id = 5;
			_src.grids = new int[]{3,203,0,3,212,0,110,0,209,3,204,0,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor8();
			_src.id = 6;
			_src.grids = new int[]{3,203,4,4,4,4,4,4,4,3,0,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor8();
			_src.id = 7;
			_src.grids = new int[]{3,203,0,0,104,209,110,207,207,3,0,1,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor8();
			_src.id = 8;
			_src.grids = new int[]{3,4,109,4,3,10,3,10,4,4,108,3,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor8();
			_src.id = 9;
			_src.grids = new int[]{3,0,0,108,11,0,10,0,203,203,0,0,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor8();
			_src.id = 10;
			_src.grids = new int[]{3,109,4,4,11,4,4,109,3,4,4,10,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor8();
			_src.id = 11;
			_src.grids = new int[]{3,210,206,207,209,207,206,210,3,210,210,108,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor8();
			_src.id = 12;
			// The only row made solely of 3; all rows begin and end with 3.
			_src.grids = new int[]{3,3,3,3,3,3,3,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);

            // Follows the last Add so the base Init sees every entry.
            base.Init();
        }
    }
}
