using System;
using System.Windows.Forms;
using System.Drawing;
using Alvovik.Resources;

namespace Borelii.Kalibrace
{
    /// <summary>
    /// Trida pro generovani reportu (pouze staticke metody)
    /// </summary>
    internal class ReportClass
    {
        /// <summary>
        /// Vypocita text AI reportu.
        /// </summary>
        /// <param name="AIindex">AI Index.</param>
        /// <param name="Liquor_Uml">Hladina CSF.</param>
        /// <param name="Serum_Uml">Hladina Serum.</param>
        /// <param name="Q">Hladina Q.</param>
        /// <param name="Qspec">Q Spec.</param>
        /// <param name="Qlim">Q Lim.</param>
        /// <param name="color">Vraceni asociovane barvy.</param>
        /// <returns>Text AI reportu.</returns>
        public static string AI_Result(double AIindex, double Liquor_Uml, double Serum_Uml,
                double Q, double Qspec, double Qlim, out Color color)
        {
            // A NaN level means the sample was not tested. This check must run before the sign
            // test, because NaN < 0 is false and NaN would slip through.
            if (double.IsNaN(Liquor_Uml)
                    || double.IsNaN(Serum_Uml)
                    || double.IsNaN(Q)
                    || double.IsNaN(Qspec)
                    || double.IsNaN(Qlim))
            {
                color = Color.Black;
                return ResourcesMan.GetResource("Resource.strNoDeterminationNotTested");
            }
            // Any negative input gives no determination, with a black colour.
            if (AIindex < 0
                    || Liquor_Uml < 0
                    || Serum_Uml < 0
                    || Q < 0
                    || Qspec < 0
                    || Qlim < 0)
            {
                color = Color.Black;
                return ResourcesMan.GetResource("Resource.strNoDeterminationNegative");
            }

            //test negativity
            if (AIindex < 1.4) //test negativity
            {
                // AIindex below 1.4 counts as the negative range. Here the liquor level decides
                // whether the index can be trusted at all.
                if (Liquor_Uml >= 100.0 && Serum_Uml >= 100.0)
                {
                    color = Color.Black;
                    return ResourcesMan.GetResource("Resource.strNextDilutionNecessary");
                }

                // A liquor level of 100 or more needs a further dilution, whatever the serum
                // level. Only a liquor level below 100 gives a green negative.
                if (Liquor_Uml >= 100.0)
                {
                    color = Color.Black;
                    return ResourcesMan.GetResource("Resource.strNextDilutionNecessary");
                }
                else
                {
                    color = Color.Green;
                    return ResourcesMan.GetResource("Resource.strNegativeResult");
                }
            }

            //test hranicni hodnoty
            if (AIindex <= 1.5)
            {
                // From 1.4 up to and including 1.5 the result is borderline, for example 1.45 is
                // shown in blue.
                color = Color.Blue;
                return ResourcesMan.GetResource("Resource.strBoundaryResult");
            }

            // test pozitivity
            if (AIindex > 1.5)
            {
                // Above 1.5 the result is positive, for example 1.51 is shown in red.
                color = Color.Red;
                return ResourcesMan.GetResource("Resource.strPOSITIVEResult");
            }

            // This is reached only when AIindex is NaN, because every comparison above is false
            // for NaN.
            color = Color.Black;
            return ResourcesMan.GetResource("Resource.strNoDeterminationNegative");
        }

        /// <summary>
        /// Nastavi reportu format zobrazeni hodnot.
        /// </summary>
        /// <param name="val">Cislo.</param>
        /// <returns>Formatovany retezec.</returns>
        public static string FormatValue(double val)
        {
            if (double.IsNaN(val))
                return "-";

            // Infinity is written with the culture's infinity symbol instead of a number format.
            if (double.IsInfinity(val))
                return val.ToString();

            // Fixed three decimals using the current culture's separator, for example 2.5 becomes
            // "2.500".
            return val.ToString("0.000");
        }

        /// <summary>
        /// Nastavi reportu format zobrazeni hodnot.
        /// </summary>
        /// <param name="val">Cislo.</param>
        /// <returns>Formatovany retezec.</returns>
        public static string FormatValue(double val, int precision)
        {
            if (double.IsNaN(val))
                return "-";

            if (double.IsInfinity(val))
                return val.ToString();

            // The format gets one "0" per decimal place, for example precision 2 gives "0.00".
            // With zero or a negative precision no zeros are added.
            string srtPrecision = "";

            for (int i = 0; i < precision; i++)
            {
                srtPrecision += "0";
            }

            return val.ToString("0." + srtPrecision);
        }

        public static string FormatValue(double val, int precision, string nullvalue)
        {
            // The caller chooses the placeholder shown for a missing value.
            if (double.IsNaN(val))
                return nullvalue;

            if (double.IsInfinity(val))
                return val.ToString();

            string srtPrecision = "";

            for (int i = 0; i < precision; i++)
            {
                srtPrecision += "0";
            }

            return val.ToString("0." + srtPrecision);
        }

        /// <summary>
        /// Nastavi reportu format zobrazeni hodnot.
        /// </summary>
        /// <param name="val">Retezec.</param>
        /// <returns>Formatovany retezec.</returns>
        public static string FormatValue(string val)
        {
            // An empty string becomes a non-breaking space so an HTML cell is not left empty. A
            // null is not equal to string.Empty and is returned as it is.
            if (val == string.Empty)
                return "&nbsp;";

            return val;
        }

        /// <summary>
        /// Nastavi reportu format zobrazeni hodnot.
        /// </summary>
        /// <param name="result">Text vysledku.</param>
        /// <param name="color">Barva.</param>
        /// <returns>Formatovany retezec.</returns>
        public static string FormatValue(string result, Color color)
        {
            // Color.Name is a known colour name such as "Red" for the colours used in AI_Result,
            // which CSS accepts.
            return "<span style=\"color: " + color.Name + "\">" + result + "</span>";
        }

        /// <summary>
        /// Nastavi reportu format zobrazeni data.
        /// </summary>
        /// <param name="val">Datum.</param>
        /// <returns>Formatovany retezec.</returns>
        public static string FormatValue(DateTime val)
        {
            // "d" is the short date pattern of the current culture, so the output depends on the
            // machine's regional settings.
            return val.ToString("d");
        }
    }

    /// <summary>
    /// Struktura pro datovou kolekci.
    /// </summary>
    public struct Value
    {
        /// <summary>
        /// Hodnota X.
        /// </summary>
        public double x;

        /// <summary>
        /// Hodnota Y.
        /// </summary>
        public double y;

        /// <summary>
        /// Zda se hodnota vyloucí.
        /// </summary>
        public bool vyloucit;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="x">Hodnota X.</param>
        /// <param name="y">Hodnota Y.</param>
        /// <param name="vyloucit">Zda se hodnota vyloucí.</param>
        public Value(double x, double y, bool vyloucit)
        {
            // Value is a struct, so a copy taken from a collection must be written back for
            // changes to X, Y or Vyloucit to persist.
            this.x = x;
            this.y = y;
            this.vyloucit = vyloucit;
        }

        /// <summary>
        /// Vlastnost pro X.
        /// </summary>
        public double X
        {
            get
            {
                return this.x;
            }
            set
            {
                this.x = value;
            }
        }

        /// <summary>
        /// Vlastnost pro Y.
        /// </summary>
        public double Y
        {
            get
            {
                return this.y;
            }
            set
            {
                this.y = value;
            }
        }

        /// <summary>
        /// Vlastnost pro vylouceni.
        /// </summary>
        public bool Vyloucit
        {
            get
            {
                return this.vyloucit;
            }
            set
            {
                this.vyloucit = value;
            }
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Data jako retezec.</returns>
        public override string ToString()
        {
            // The exclusion flag is printed as True or False after the coordinates.
            return String.Format("X={0}; Y={1}; {2}", this.X, this.Y, this.Vyloucit);
        }
    }
}
