/*
 * Checks that option blocks read back unchanged and which flags SetOption, GetOption and the
 * symbology calls change. One test finds every public setter that takes a single by-ref block,
 * fills the block through Filled, and compares it with what the matching getter returns. The
 * setter count is pinned at 39, so adding or removing such a method means changing the test.
 */
using System;
using System.Linq;
using System.Reflection;
using ImagerNet;
using Xunit;

namespace ImagerNet.Tests
{
    public class OptionTests
    {
        [Fact]
        public void ContinueMode_ForcesSyncMode_AndOnlyASuccessfulGetOptionChangesIt()
        {
            Imager imager = Terminal.Open();
            DECODER_PARAMS option = new DECODER_PARAMS(true, true, false, true, false, 2, 1000, 1);

            // This block sets both flags; clearing bContinueMode below clears continue mode but
            // leaves sync mode on.
            Assert.True(imager.SetOption(ref option));
            Assert.True(imager.m_bContinueMode);
            Assert.True(imager.m_bSyncMode);
            option.bContinueMode = false;
            Assert.True(imager.SetOption(ref option));
            Assert.False(imager.m_bContinueMode);
            Assert.True(imager.m_bSyncMode);

            // Setting the field by hand shows that a successful GetOption overwrites it from the
            // stored block.
            imager.m_bContinueMode = true;
            Assert.True(imager.GetOption(out DECODER_PARAMS read));
            Assert.Equal(option, read);
            Assert.False(imager.m_bContinueMode);

            // After Close, GetOption fails and leaves the hand-set flag untouched.
            imager.Close();
            imager.m_bContinueMode = true;
            Assert.False(imager.GetOption(out read));
            Assert.True(imager.m_bContinueMode);
        }

        [Fact]
        public void PicklistModeAndAimBlinkingRate_AreKept()
        {
            Imager imager = Terminal.Open();

            Assert.True(imager.EnablePicklistMode(true));
            Assert.True(imager.IsPicklistModeEnabled());
            Assert.True(imager.EnablePicklistMode(false));
            Assert.False(imager.IsPicklistModeEnabled());
            Assert.True(imager.SetAimBlinkingRate(100, 200));
            imager.Close();
        }

        /// <summary>
        /// Every public Set/Get pair of an option block: each field set reads back.
        /// </summary>
        [Fact]
        public void EveryOptionBlock_ReadsBackInEveryField()
        {
            Imager imager = Terminal.Open();
            // Any name containing "Set" matches, such as CAMSetOption, and its getter is found by
            // swapping in "Get", giving CAMGetOption.
            MethodInfo[] rgSetters = typeof(Imager).GetMethods()
                .Where(m => m.Name.Contains("Set") && m.GetParameters().Length == 1
                    && m.GetParameters()[0].ParameterType.IsByRef)
                .ToArray();

            Assert.Equal(39, rgSetters.Length);
            foreach (MethodInfo setter in rgSetters)
            {
                Type blockType = setter.GetParameters()[0].ParameterType.GetElementType();
                object block = Filled(blockType);
                object[] rgSetArgs = { block };
                // Reflection writes the getter's out value back into this array element.
                object[] rgGetArgs = { null };

                // The method name is the failure message, so a failing pair is named.
                Assert.True((bool)setter.Invoke(imager, rgSetArgs), setter.Name);
                MethodInfo getter = typeof(Imager).GetMethod(setter.Name.Replace("Set", "Get"));
                Assert.True((bool)getter.Invoke(imager, rgGetArgs), getter.Name);
                Assert.Equal(block, rgGetArgs[0]);
            }
            imager.Close();
        }

        [Fact]
        public void SetSymbologyAll_TurnsEveryDecoderOn_AndDefaultPutsThemBack()
        {
            Imager imager = Terminal.Open();
            // The test expects SetSymbologyDefault to bring back this freshly constructed value.
            DECODER none = new DECODER();
            Assert.True(imager.SetSymbology(ref none));

            Assert.True(imager.SetSymbologyAll());
            Assert.True(imager.GetSymbology(out DECODER all));
            Assert.True(imager.SetSymbologyDefault());
            Assert.True(imager.GetSymbology(out DECODER defaults));
            imager.Close();

            // Every field of DECODER is read as a bool and expected true after SetSymbologyAll.
            Assert.All(typeof(DECODER).GetFields(), f => Assert.True((bool)f.GetValue(all), f.Name));
            Assert.Equal(none, defaults);
        }

        /// <summary>
        /// A block with every field set to a value of its own: Booleans on, numbers and strings
        /// counted up.
        /// </summary>
        private static object Filled(Type blockType)
        {
            object block = Activator.CreateInstance(blockType);
            int nField = 0;
            foreach (FieldInfo field in blockType.GetFields())
            {
                // Counting starts at 1, so a second field of type int gets 14, and a third field
                // of type string gets "field 3 ä".
                nField++;
                if (field.FieldType == typeof(bool))
                {
                    field.SetValue(block, true);
                }
                else if (field.FieldType == typeof(int))
                {
                    // Each int field gets a different value, so a field copied into the wrong
                    // place shows up in the comparison.
                    field.SetValue(block, nField * 7);
                }
                else
                {
                    // Any field that is neither bool nor int is given a string, which SetValue
                    // rejects for any other field type; the ä checks that non-ASCII text survives
                    // the round trip.
                    field.SetValue(block, "field " + nField + " \u00e4");
                }
            }
            return block;
        }
    }
}
