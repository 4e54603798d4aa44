/*
 * Runs GLB_FNC.Check_ParamModified over three parameters, with the dialog answers queued in
 * advance. Two of the parameters are changed and one is set back to its start value. The asserts
 * pin the prompt text for each changed value. They show that Yes commits the new value and stores
 * it in GLB_Registry, while No restores the old value and stores nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using _Library_;
using Xunit;

namespace AVMP.Tests
{
    /// <summary>PRM_* through GLB_FNC.Check_ParamModified.</summary>
    public class ParamTests
    {
        [Fact]
        public void Changed_parameters_are_asked_about_saved_on_yes_and_restored_on_no()
        {
            using (var dlg = new Dialogs())
            {
                GLB_Registry.INIT_REGISTRY("TEST_PARAM", GLB_Registry.SW_ROLL.AV_MP_TEST);
                var speed = new PRM_Integer("int_Speed", "펌프 속도", 20);
                var mode = new PRM_List("str_Mode", "검사 모드", new List<string> { "AUTO", "MANUAL" }, "AUTO");
                var simul = new PRM_Boolean("bool_Simul", "시뮬레이션", false);
                speed.Set_Value(35);
                mode.Set_Value("MANUAL");
                mode.Set_Value("NONE");            // not in the list: keeps MANUAL
                // Setting the start value again leaves simul unmodified, so it gets no prompt.
                simul.Set_Value(false);
                // Answers are taken in prompt order: Yes goes to speed and No to mode.
                dlg.Answers.Enqueue(DialogResult.Yes);
                dlg.Answers.Enqueue(DialogResult.No);

                var bag = new List<object> { speed, simul, mode };
                GLB_FNC.Check_ParamModified(ref bag);

                Assert.Equal(new[] { "펌프 속도\r\n값이 변경되었습니다. (20 → 35) 저장하겠습니까?",
                                     "검사 모드\r\n값이 변경되었습니다. (AUTO → MANUAL) 저장하겠습니까?" }, dlg.Texts);
                Assert.Equal(35, speed.Get_CurrentValue());
                Assert.False(speed.IsModified());
                Assert.Equal("35", GLB_Registry.GET_VALUE("int_Speed"));
                Assert.Equal("AUTO", mode.Get_ModifiedValue());
                Assert.False(mode.IsModified());
                Assert.Null(GLB_Registry.GET_VALUE("str_Mode"));
            }
        }
    }
}
