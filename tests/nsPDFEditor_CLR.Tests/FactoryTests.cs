using nsPDFEditor_CLR;
using Xunit;

namespace nsPDFEditor_CLR.Tests
{
    public class FactoryTests
    {
        [Fact]
        public void GetAnnotGivesEachSupportedKindItsWrapper()
        {
            Assert.IsType<ClrTextMarkupAnnot>(ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Highlight));
            Assert.Equal(ClrAnnotTypesEnum.Circle, ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Circle).Type);
            Assert.Null(ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Stamp));
        }
    }
}
