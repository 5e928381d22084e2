namespace Support
{
    /// <summary>
    /// Sixteen doubles, all 0.0 until assigned.
    /// </summary>
    internal sealed class Coefficients
    {
        public double Coef01;
        public double Coef02;
        public double Coef03;
        public double Coef04;
        public double Coef05;
        public double Coef06;
        public double Coef07;
        public double Coef08;
        public double Coef09;
        public double Coef10;
        public double Coef11;
        public double Coef12;
        public double Coef13;
        public double Coef14;
        public double Coef15;
        public double Coef16;
    }
}
