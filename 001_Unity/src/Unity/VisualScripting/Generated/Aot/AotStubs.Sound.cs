/*
 * Holds static stubs marked with Preserve. Their bodies apply UnityEngine.Object's bool conversion
 * and its == and != operators to null locals. They also build StaticFunctionInvoker instances for
 * those operator signatures. Each stub name joins a prefix with op_Implicit, op_Equality or
 * op_Inequality, but every body refers only to UnityEngine.Object, so stubs with the same suffix
 * have identical code. Because the bodies use StaticFunctionInvoker<UnityEngine.Object, bool> and
 * StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> with fixed type arguments,
 * an ahead-of-time build sees those closed generic types in use. No state is shared, and the stubs
 * need no call order.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.VisualScripting;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
    ///<summary>
    /// A fake class to generate AOT code for IL2CPP builds.
    ///</summary>
    public partial class AotStubs
    {
        [Preserve]
        public static void MaxCountGroupDictionary_op_Implicit()
        {
#pragma warning disable 162
            // A null local of the base Unity type is enough here. The stub only needs the operator
            // and the generic types to appear in the method body, not a live object.
            UnityEngine.Object arg0 = null;
            // The explicit cast runs UnityEngine.Object's implicit bool operator, which reports
            // whether the object exists and has not been destroyed. For the null here it yields
            // false, and nothing reads val0 afterwards.
            bool val0 = (bool)arg0;
            // Building the invoker with concrete type arguments makes
            // StaticFunctionInvoker<UnityEngine.Object, bool> a closed generic type that the build
            // has to cover. Because the constructor gets null, no real method is bound.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // This call passes the typed operand after the leading null, so the Invoke member that
            // takes that argument shape is referenced for this closed type.
            invoker.Invoke(null, arg0);
            // This shorter call passes only the leading null, so it binds to a different Invoke
            // member than the line above. Keeping both calls means both call shapes are referenced
            // for the same invoker type.
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This equality stub references UnityEngine.Object's two-operand == operator. It also
        /// references the invoker whose type arguments are two UnityEngine.Object inputs and a bool
        /// result.
        /// </summary>
        [Preserve]
        public static void MaxCountGroupDictionary_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // UnityEngine.Object overloads ==, so this line calls that operator rather than
            // comparing references. With both operands null it yields true.
            bool val0 = arg0 == arg1;
            // This is the second closed generic used in the file. The binary stubs for every
            // prefix build this same type, so repeating it adds a reference, not a new
            // instantiation.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // This call passes both operands after the leading null, so the typed Invoke for the
            // two-parameter shape is referenced.
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This inequality stub builds the same invoker type as the equality stub, so only the !=
        /// operator reference is new here.
        /// </summary>
        [Preserve]
        public static void MaxCountGroupDictionary_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // UnityEngine.Object's != is the negation of its ==. For two nulls it gives false.
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// The body matches the MaxCountGroupDictionary bool-conversion stub; only the method name
        /// differs. Nothing in the code refers to a type named by the prefix.
        /// </summary>
        [Preserve]
        public static void MaxCountGroupKeyList_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            // As in the other bool-conversion stubs, the null operand makes this cast yield false.
            // The value exists only so that the operator call appears in the method.
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for the MaxCountGroupKeyList prefix. Its body is the same as
        /// the MaxCountGroupDictionary one.
        /// </summary>
        [Preserve]
        public static void MaxCountGroupKeyList_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This inequality stub for MaxCountGroupKeyList mirrors the equality stub above, with !=
        /// in place of ==.
        /// </summary>
        [Preserve]
        public static void MaxCountGroupKeyList_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for the AudioMinMax prefix. Its body matches every
        /// other _op_Implicit stub line for line.
        /// </summary>
        [Preserve]
        public static void AudioMinMax_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            // Casting a destroyed object would also give false. A null reference is the simplest
            // operand that still makes the body reference the operator.
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for AudioMinMax. The two nulls are declared as separate locals
        /// so that == gets two arguments of the declared type.
        /// </summary>
        [Preserve]
        public static void AudioMinMax_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Tracing the values: null == null under UnityEngine.Object's operator gives true.
            // That result is stored in val0 and then ignored.
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the inequality stub for AudioMinMax. With the same null inputs, the != result is
        /// false.
        /// </summary>
        [Preserve]
        public static void AudioMinMax_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for AudioMinMaxEditor. Its body is identical to the
        /// others, but it is kept as its own Preserve-marked method under its own name.
        /// </summary>
        [Preserve]
        public static void AudioMinMaxEditor_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for AudioMinMaxEditor. The longer Invoke call passes both
        /// operands, and the shorter one passes only the leading null.
        /// </summary>
        [Preserve]
        public static void AudioMinMaxEditor_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the inequality stub for AudioMinMaxEditor. It shares its invoker type with the
        /// equality stub above.
        /// </summary>
        [Preserve]
        public static void AudioMinMaxEditor_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for AudioEditorPlayer. Its one-input invoker takes
        /// UnityEngine.Object and has bool as the final type argument, matching the operator's
        /// result.
        /// </summary>
        [Preserve]
        public static void AudioEditorPlayer_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for AudioEditorPlayer. It uses the binary form, with two
        /// UnityEngine.Object inputs and the bool result last.
        /// </summary>
        [Preserve]
        public static void AudioEditorPlayer_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the inequality stub for AudioEditorPlayer. Only the operator on the val0 line
        /// sets it apart from the equality stub.
        /// </summary>
        [Preserve]
        public static void AudioEditorPlayer_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for AudioPlayer, with the same single-operand body.
        /// </summary>
        [Preserve]
        public static void AudioPlayer_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            // The conversion would give true only for a live, undestroyed object. Here it is
            // false.
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for AudioPlayer.
        /// </summary>
        [Preserve]
        public static void AudioPlayer_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // For a destroyed object compared with null, UnityEngine.Object's == yields true,
            // unlike a plain reference comparison. With the nulls here the result is simply true.
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the inequality stub for AudioPlayer. It references the same two-input invoker as
        /// every other binary stub.
        /// </summary>
        [Preserve]
        public static void AudioPlayer_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for AudioPriorityData.
        /// </summary>
        [Preserve]
        public static void AudioPriorityData_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for AudioPriorityData. Its null operands and ignored result
        /// follow the same pattern as the other equality stubs.
        /// </summary>
        [Preserve]
        public static void AudioPriorityData_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the inequality stub for AudioPriorityData.
        /// </summary>
        [Preserve]
        public static void AudioPriorityData_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for VolumeLoad. A change to the single-operand
        /// invoker's type arguments here would leave it out of line with every other _op_Implicit
        /// stub.
        /// </summary>
        [Preserve]
        public static void VolumeLoad_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for VolumeLoad.
        /// </summary>
        [Preserve]
        public static void VolumeLoad_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the inequality stub for VolumeLoad. Applied to its two null locals, the != line
        /// yields false.
        /// </summary>
        [Preserve]
        public static void VolumeLoad_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for SFXPlayer.
        /// </summary>
        [Preserve]
        public static void SFXPlayer_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            // The null cast yields false, and no later line reads it.
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for SFXPlayer.
        /// </summary>
        [Preserve]
        public static void SFXPlayer_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the inequality stub for SFXPlayer.
        /// </summary>
        [Preserve]
        public static void SFXPlayer_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for SoundEventTrigger. Like the rest, it takes no
        /// parameters and returns nothing, so its only effect is the references in its body.
        /// </summary>
        [Preserve]
        public static void SoundEventTrigger_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for SoundEventTrigger.
        /// </summary>
        [Preserve]
        public static void SoundEventTrigger_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the inequality stub for SoundEventTrigger.
        /// </summary>
        [Preserve]
        public static void SoundEventTrigger_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for SoundLoopPlayer_Position. The underscore in the
        /// prefix is part of the name as it stands, and the body is unchanged.
        /// </summary>
        [Preserve]
        public static void SoundLoopPlayer_Position_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for SoundLoopPlayer_Position.
        /// </summary>
        [Preserve]
        public static void SoundLoopPlayer_Position_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the inequality stub for SoundLoopPlayer_Position.
        /// </summary>
        [Preserve]
        public static void SoundLoopPlayer_Position_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for SoundTriggerByCurve.
        /// </summary>
        [Preserve]
        public static void SoundTriggerByCurve_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for SoundTriggerByCurve. Two nulls compared with == give true.
        /// </summary>
        [Preserve]
        public static void SoundTriggerByCurve_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the inequality stub for SoundTriggerByCurve. The same two nulls compared with !=
        /// give false.
        /// </summary>
        [Preserve]
        public static void SoundTriggerByCurve_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for SoundTriggerByGameEvent.
        /// </summary>
        [Preserve]
        public static void SoundTriggerByGameEvent_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for SoundTriggerByGameEvent.
        /// </summary>
        [Preserve]
        public static void SoundTriggerByGameEvent_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the inequality stub for SoundTriggerByGameEvent.
        /// </summary>
        [Preserve]
        public static void SoundTriggerByGameEvent_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for SoundTriggerOnButton. Its leading null argument to
        /// both Invoke calls matches every other stub.
        /// </summary>
        [Preserve]
        public static void SoundTriggerOnButton_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for SoundTriggerOnButton.
        /// </summary>
        [Preserve]
        public static void SoundTriggerOnButton_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the inequality stub for SoundTriggerOnButton.
        /// </summary>
        [Preserve]
        public static void SoundTriggerOnButton_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for WrapUpEnabled.
        /// </summary>
        [Preserve]
        public static void WrapUpEnabled_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for WrapUpEnabled.
        /// </summary>
        [Preserve]
        public static void WrapUpEnabled_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the inequality stub for WrapUpEnabled.
        /// </summary>
        [Preserve]
        public static void WrapUpEnabled_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for AirBlowGunSound.
        /// </summary>
        [Preserve]
        public static void AirBlowGunSound_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for AirBlowGunSound.
        /// </summary>
        [Preserve]
        public static void AirBlowGunSound_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the inequality stub for AirBlowGunSound.
        /// </summary>
        [Preserve]
        public static void AirBlowGunSound_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for AntiqueRotationSound.
        /// </summary>
        [Preserve]
        public static void AntiqueRotationSound_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for AntiqueRotationSound.
        /// </summary>
        [Preserve]
        public static void AntiqueRotationSound_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the inequality stub for AntiqueRotationSound.
        /// </summary>
        [Preserve]
        public static void AntiqueRotationSound_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for CassetteRollerSound.
        /// </summary>
        [Preserve]
        public static void CassetteRollerSound_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for CassetteRollerSound.
        /// </summary>
        [Preserve]
        public static void CassetteRollerSound_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the inequality stub for CassetteRollerSound.
        /// </summary>
        [Preserve]
        public static void CassetteRollerSound_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for ComplexityChecker. Its body is the same
        /// UnityEngine.Object conversion and single-operand invoker as the others.
        /// </summary>
        [Preserve]
        public static void ComplexityChecker_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for ComplexityChecker.
        /// </summary>
        [Preserve]
        public static void ComplexityChecker_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the inequality stub for ComplexityChecker.
        /// </summary>
        [Preserve]
        public static void ComplexityChecker_op_Inequality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            bool val0 = arg0 != arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the bool-conversion stub for FabricVacuumCleanerSound. As elsewhere, the null
        /// operand makes val0 false.
        /// </summary>
        [Preserve]
        public static void FabricVacuumCleanerSound_op_Implicit()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            bool val0 = (bool)arg0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0);
            invoker.Invoke(null);
#pragma warning restore 162
        }

        /// <summary>
        /// This is the equality stub for FabricVacuumCleanerSound. It is the last method in the
        /// class, and its == on two nulls yields true.
        /// </summary>
        [Preserve]
        public static void FabricVacuumCleanerSound_op_Equality()
        {
#pragma warning disable 162
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // This line references UnityEngine.Object's == once more. The invoker below is the
            // same two-input closed type used throughout the file.
            bool val0 = arg0 == arg1;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, arg0, arg1);
            invoker.Invoke(null);
#pragma warning restore 162
        }
    }
}
