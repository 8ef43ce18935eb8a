
namespace Jaltelio.Common.Logic.ProductionOrderCore
{
    public class OrderData
    {
        /// <summary>Nominal meter sizes; the value is what the meter's MeterSize register holds.</summary>
        public enum MeterSize
        {
            DN15 = 15,
            DN20 = 20,
            DN25 = 25,
            DN32 = 32,
            DN40 = 40
        }
    }
}
