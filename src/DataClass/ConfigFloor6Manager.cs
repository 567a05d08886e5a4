/*
 * Fills the ConfigFloor6 table. Init gives it its name and creates thirteen ConfigFloor6 objects
 * with ids 0 through 12, each with a 13-integer grids array. Each object is stored in allDatas
 * under its id, and after the final Add the method calls the base Init. Row order matches id
 * order, so the arrays read as a 13-by-13 grid.
 */
namespace DataClass
{
    //6层
    public class ConfigFloor6Manager : ConfigDataManager<ConfigFloor6Manager, ConfigFloor6>
    {
        public override void Init()
        {
            name = "ConfigFloor6";
            ConfigFloor6 _src = null;
			_src = new ConfigFloor6();
			// Add keys on id, so id is set first; no id repeats in this file.
			_src.id = 0;
			_src.grids = new int[]{3,4,4,4,3,4,4,4,4,4,3,4,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor6();
			_src.id = 1;
			_src.grids = new int[]{3,208,0,208,3,206,207,203,205,203,3,209,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor6();
			_src.id = 2;
			_src.grids = new int[]{3,203,109,203,3,207,206,3,105,4,4,0,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor6();
			_src.id = 3;
			_src.grids = new int[]{3,4,0,4,4,3,11,3,0,0,0,105,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor6();
			_src.id = 4;
			_src.grids = new int[]{3,203,0,203,0,10,0,4,105,4,3,0,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor6();
			_src.id = 5;
			_src.grids = new int[]{3,0,203,0,108,108,0,0,0,0,3,209,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor6();
			_src.id = 6;
			_src.grids = new int[]{3,103,4,4,4,4,4,4,4,107,4,4,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor6();
			_src.id = 7;
			_src.grids = new int[]{3,0,0,204,0,0,102,103,102,0,0,0,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor6();
			_src.id = 8;
			_src.grids = new int[]{3,4,4,4,4,10,4,4,4,106,4,10,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor6();
			_src.id = 9;
			_src.grids = new int[]{3,206,108,0,0,0,108,207,3,207,0,0,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor6();
			_src.id = 10;
			_src.grids = new int[]{3,4,4,10,4,4,4,4,3,4,4,0,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor6();
			_src.id = 11;
			_src.grids = new int[]{3,2,0,0,10,206,109,206,10,205,103,1,3};
            allDatas.Add(_src.id, _src);
			_src = new ConfigFloor6();
			_src.id = 12;
			// This final row is all 3, and every row here begins and ends with 3.
			_src.grids = new int[]{3,3,3,3,3,3,3,3,3,3,3,3,3};
            allDatas.Add(_src.id, _src);

            // Base Init comes after every Add, so it sees all rows.
            base.Init();
        }
    }
}
