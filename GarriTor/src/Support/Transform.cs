namespace Support
{
    /// <summary>
    /// Holds an order value and eight weights, all zero until set.
    /// </summary>
    internal sealed class Transform
    {
        public int Order;
        public double Weight01;
        public double Weight02;
        public double Weight03;
        public double Weight04;
        public double Weight05;
        public double Weight06;
        public double Weight07;
        public double Weight08;
    }
}
