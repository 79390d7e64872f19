using System;
using SolriNia.Basics;
using SolriNia.Dialoge;
using Xunit;
using static Cysator.Tests.Dialogs;

namespace Cysator.Tests
{
    /// <summary>The template and test dialogs as the example opens them: OK answers 1, Cancel 0.</summary>
    public class TestFormVorlageTests
    {
        [Theory]
        [InlineData(typeof(Vorlage))]
        [InlineData(typeof(TestForm))]
        public void OpensAndAnswersOkOrCancel(Type type)
        {
            Assert.Equal(1, Open((CplForm)Activator.CreateInstance(type), d => Press(d, "btn_OK")).m_ret);
            Assert.Equal(0, Open((CplForm)Activator.CreateInstance(type), d => Press(d, "btn_Cancel")).m_ret);
        }
    }
}
