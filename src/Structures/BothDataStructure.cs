/*
 * Mutable generic pair with two public fields; the one-argument constructor leaves Value2 at its
 * type's default.
 */
namespace GameFramework.Structures
{
    public struct BothDataStructure<TData1, TData2>
    {
        public TData1 Value1;
        public TData2 Value2;

        public BothDataStructure(TData1 value1)
        {
            this.Value1 = value1;
            this.Value2 = default(TData2);
        }

        public BothDataStructure(TData1 value1, TData2 value2)
        {
            this.Value1 = value1;
            this.Value2 = value2;
        }
    }
}
