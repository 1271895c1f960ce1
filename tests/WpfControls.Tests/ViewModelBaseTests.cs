/*
 * Checks that NotifyPropertyChanged, called without arguments from a setter, raises
 * PropertyChanged with that property's name.
 */
using Xunit;

namespace WpfControls.Tests
{
    public class ViewModelBaseTests
    {
        private class Model : ViewModelBase
        {
            /// <summary>
            /// The property is setter-only because only the raised name matters.
            /// </summary>
            public string Name { set { NotifyPropertyChanged(); } }
        }

        [Fact]
        public void NotifyPropertyChangedFromASetterRaisesThatPropertysName()
        {
            var mModel = new Model();
            string mRaised = null;
            mModel.PropertyChanged += (aSender, aArgs) => mRaised = aArgs.PropertyName;

            mModel.Name = "x";

            Assert.Equal("Name", mRaised);
        }
    }
}
