
namespace Jaltelio.Common.Logic.ProductionOrderCore
{
    public class OrderData
    {
        /// <summary>Nominal meter sizes; the value is what the meter's MeterSize register holds.</summary>
        public enum MeterSize
        {
            _15 = 15,
            _20 = 20,
            _25 = 25,
            _32 = 32,
            _40 = 40
        }
    }
}
