/*
 * Holds a fixed table of regional coefficient pairs for each tree kind and turns a count into a
 * total sectional area and two volume estimates, reading every input from the application
 * settings. The treeKind and area settings are positions in settingList and in each tree's areas,
 * so these settings refer to entries by the order the constructor adds them. A result stays -1
 * when an input it needs is zero or unset, and calc must run again after any setting changes.
 */
using System.Collections.Generic;

namespace MaterialEstimateTool
{
    /// <summary>
    /// A named tree kind with its regional coefficient rows, in the order the settings index them.
    /// </summary>
    class tree
    {
        public string name = "";
        public List<area> areas = new List<area>();
    }

    class area
    {
        public string name = "";
        /// <summary>
        /// def1 is the constant term and def2 the multiplier in the first volume formula in calc.
        /// </summary>
        public double def1, def2;
        public area(string _area, double _def1, double _def2){ name = _area; def1 = _def1; def2 = _def2;}
    }

    class Calculation
    {
        public List<tree> settingList = new List<tree>();
        /// <summary>
        /// -1 marks a result that could not be computed; each calc call rewrites all three.
        /// </summary>
        public double haTotalSectionalArea = -1;
        public double haTotalMaterial1 = -1;
        public double haTotalMaterial2 = -1;

        public Calculation()
        {
            settingList.Clear();

            //スギ
            tree _sugi = new tree();_sugi.name = "スギ";
            _sugi.areas.Add(new area("東北日本海側", 15.8, 0.483));
            _sugi.areas.Add(new area("東北太平洋側", 19.6, 0.49));
            _sugi.areas.Add(new area("阿武隈・北関東", 22.3, 0.482));
            _sugi.areas.Add(new area("南関東", 10.5, 0.5));
            _sugi.areas.Add(new area("東海", 6.8, 0.504));
            _sugi.areas.Add(new area("会津・越後・北陸", 11.3, 0.504));
            _sugi.areas.Add(new area("東山", 8.8, 0.503));
            _sugi.areas.Add(new area("近畿・中国", 9.8, 0.465));
            _sugi.areas.Add(new area("四国", 15, 0.505));
            _sugi.areas.Add(new area("九州", 22.2, 0.506));
            settingList.Add(_sugi);

            //ヒノキ
            tree _hinoki = new tree(); _hinoki.name = "ヒノキ";
            _hinoki.areas.Add(new area("関東以北", 19.5, 0.481));
            _hinoki.areas.Add(new area("天城", 10, 0.485));
            _hinoki.areas.Add(new area("富士箱根", 7.8, 0.482));
            _hinoki.areas.Add(new area("大井・天竜", 5, 0.492));
            _hinoki.areas.Add(new area("愛知・岐阜", 5.4, 0.49));
            _hinoki.areas.Add(new area("木曽", 22.9, 0.508));
            _hinoki.areas.Add(new area("飛騨", 12.6, 0.506));
            _hinoki.areas.Add(new area("近畿・中国", 14.8, 0.485));
            _hinoki.areas.Add(new area("四国", 15, 0.465));
            _hinoki.areas.Add(new area("九州", 15, 0.522));
            settingList.Add(_hinoki);
             
            //カラマツ
            tree _karamatsu = new tree(); _karamatsu.name = "カラマツ";
            _karamatsu.areas.Add(new area("東北", 1.24, 0.463));
            _karamatsu.areas.Add(new area("関東・東山", 7.9, 0.491));
            settingList.Add(_karamatsu);
             
            //アカマツ
            tree _akamatsu = new tree(); _akamatsu.name = "アカマツ";
            _akamatsu.areas.Add(new area("東北", 8.4, 0.439));
            _akamatsu.areas.Add(new area("関東・東海", 14.8, 0.498));
            _akamatsu.areas.Add(new area("北陸・東山", 15.7, 0.478));
            _akamatsu.areas.Add(new area("近畿", 19.7, 0.445));
            _akamatsu.areas.Add(new area("中国", 10, 0.47));
            _akamatsu.areas.Add(new area("四国", 15, 0.535));
            _akamatsu.areas.Add(new area("九州", 26.2, 0.481));
            settingList.Add(_akamatsu);

            

        }

        public void calc(double count)
        {
            //断面積の計算
            haTotalSectionalArea = -1;
            if(Properties.Settings.Default.sectionalArea != 0)
            {
                // For sectionalArea 0.5 and count 40 this gives 20. A zero setting leaves -1,
                // which also blocks both volume results.
                haTotalSectionalArea = Properties.Settings.Default.sectionalArea * count;
            }



            //材積の計算 係数の計算式
            haTotalMaterial1 = -1;
            if(Properties.Settings.Default.treeKind != -1 && Properties.Settings.Default.area != -1 && haTotalSectionalArea != -1 && Properties.Settings.Default.averageHeight != 0)
            {
                // treeKind and area must be valid positions in these lists. Only -1 is screened
                // out; any other out-of-range index throws.
                area _area = settingList[Properties.Settings.Default.treeKind].areas[Properties.Settings.Default.area];
                // With the first tree's first row (15.8, 0.483), a total area of 20 and
                // averageHeight 18, the result is 15.8 + 0.483 × 20 × 18 = 189.68.
                haTotalMaterial1 = _area.def1 + _area.def2 * haTotalSectionalArea * Properties.Settings.Default.averageHeight;
            }

            //材積の計算 樹高と胸高係数による計算式
            haTotalMaterial2 = -1;
            if( haTotalSectionalArea != -1 && Properties.Settings.Default.averageHeight != 0 && Properties.Settings.Default.breastHeight != 0)
            {
                // With the same total area 20, averageHeight 18 and breastHeight 0.5 this gives 20
                // × 18 × 0.5 = 180. It needs no tree kind or area.
                haTotalMaterial2 = haTotalSectionalArea * Properties.Settings.Default.averageHeight * Properties.Settings.Default.breastHeight;
            }
        }
    }
}
