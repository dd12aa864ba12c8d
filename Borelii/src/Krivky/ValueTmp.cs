/*
 * Holds a sum and a constant as a pair of doubles, both set by the constructor.
 */
namespace Borelii.Krivky {
    
    public class ValueTmp {
        public ValueTmp(double s, double c) {
            sum = s;
            konstanta = c;
        }
        public double sum = 0;
        public double konstanta = 0;
    }
}
