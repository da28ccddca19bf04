/*
 * Checks the per-hectare figures that calc works out from the stored settings: basal area from the
 * factor and the tree count, one volume from the species and region formula, and another from
 * height and form factor. Each test writes the settings first, then calls calc, then reads the
 * three results.
 */
using Xunit;

namespace MaterialEstimateTool.Tests
{
    public class CalculationTests : SettingsRestored
    {
        private readonly Calculation calc = new Calculation();

        private void SetConstants(double factor, double height, double formFactor, int treeKind, int area)
        {
            Properties.Settings.Default.sectionalArea = factor;
            Properties.Settings.Default.averageHeight = height;
            Properties.Settings.Default.breastHeight = formFactor;
            Properties.Settings.Default.treeKind = treeKind;
            Properties.Settings.Default.area = area;
        }

        [Fact]
        public void CalcGivesBasalAreaAndBothVolumes()
        {
            // スギ, 東北日本海側: 15.8 + 0.483 × G × H
            SetConstants(4, 20, 0.5, 0, 0);

            // With factor 4 and 3 trees: 4 × 3 = 12; 15.8 + 0.483 × 12 × 20 = 131.72; 12 × 20 ×
            // 0.5 = 120.
            calc.calc(3);

            Assert.Equal(12, calc.haTotalSectionalArea, 9);
            Assert.Equal(131.72, calc.haTotalMaterial1, 9);
            Assert.Equal(120, calc.haTotalMaterial2, 9);
        }

        [Fact]
        public void CalcGivesMinusOneForEachFigureWhoseSettingsAreMissing()
        {
            // With no species or region and a zero form factor, only the basal area is left,
            // because it needs just the factor.
            SetConstants(4, 20, 0, -1, -1);
            calc.calc(3);
            Assert.Equal(12, calc.haTotalSectionalArea);
            Assert.Equal(-1, calc.haTotalMaterial1);
            Assert.Equal(-1, calc.haTotalMaterial2);

            SetConstants(4, 0, 0.5, 0, 0);
            calc.calc(3);
            Assert.Equal(-1, calc.haTotalMaterial1);
            Assert.Equal(-1, calc.haTotalMaterial2);

            SetConstants(0, 20, 0.5, 0, 0);
            calc.calc(3);
            Assert.Equal(-1, calc.haTotalSectionalArea);
            Assert.Equal(-1, calc.haTotalMaterial1);
            Assert.Equal(-1, calc.haTotalMaterial2);
        }
    }
}
