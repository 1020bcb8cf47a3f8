/*
 * Each method here sets up default UnityEngine.Object operands, applies one of that type's
 * operators (equality, inequality or the implicit conversion to bool), and then creates a
 * StaticFunctionInvoker whose type arguments match that operator's signature and calls its Invoke
 * overloads. Every method carries the Preserve attribute, so Unity's managed code stripping keeps
 * it. Because each body names the operator and the closed generic invoker type directly, an
 * ahead-of-time build has those instantiations available. No method takes input, returns a value
 * or touches shared state, so there is no required call order. The name prefixes differ, but every
 * body works on UnityEngine.Object itself, so methods with the same suffix have identical bodies.
 */
using System;
using UnityEngine.Scripting;
using Object = UnityEngine.Object;

// ReSharper disable RedundantNameQualifier
// ReSharper disable AccessToStaticMemberViaDerivedType
// ReSharper disable BuiltInTypeReferenceStyle
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable RedundantUsingDirective
// ReSharper disable RedundantCast
// ReSharper disable InconsistentNaming
// ReSharper disable UnusedMember.Global
// ReSharper disable RedundantOverflowCheckingContext
// ReSharper disable EmptyNamespace

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Preserve stops Unity's stripping from removing this method, even though nothing in this
        /// class calls it. Without the attribute, the stripper could drop the method and with it
        /// this reference to the operator and the invoker instantiation.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void KnobSound_op_Inequality()
        {
            // Both locals are default, so each is null, and UnityEngine.Object's overloaded != on
            // two nulls gives false. The invoker's type arguments read input, input, result, which
            // matches a two-operand comparison with a bool result. The invoker is constructed with
            // null as its argument.
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// The op_Implicit suffix matches the name C# gives the method behind an implicit
        /// conversion operator, here UnityEngine.Object's conversion to bool.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void MIDIAchievement_op_Implicit()
        {
            // The casts through object and back to UnityEngine.Object give the expression the
            // static type UnityEngine.Object, so the (bool) cast binds to that type's implicit
            // bool operator. With arg0 null the conversion yields false. The invoker has one input
            // type and a bool result, which covers a one-argument operator.
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        /// <summary>
        /// Equality and inequality are separate operator methods, op_Equality and op_Inequality.
        /// Keeping the stub for one does not keep a reference to the other, so each prefix has
        /// both.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void MIDIAchievement_op_Equality()
        {
            // With both operands null, the overloaded == returns true. The first Invoke call
            // passes null as the target followed by both operands. The second passes only the
            // target, so both call shapes of Invoke are referenced for this signature.
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// The body matches KnobSound_op_Inequality exactly. The prefix only makes the method name
        /// distinct, because the operands are UnityEngine.Object rather than any type named by the
        /// prefix.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void MIDIAchievement_op_Inequality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void MIDIKnob_op_Implicit()
        {
            // The conversion result is stored in u0024result0 and is not read afterwards. The
            // statement's effect is to place a call to the conversion operator in the method body.
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void MIDIKnob_op_Equality()
        {
            // Worked case: arg0 and arg1 are both null, so arg0 == arg1 evaluates to true. The
            // (bool) cast leaves it unchanged, since the expression is already typed bool.
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// If the operand types here change, the invoker's type arguments must change too. Its
        /// first two type arguments mirror arg0 and arg1, and the last mirrors the operator's bool
        /// result.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void MIDIKnob_op_Inequality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// A new invoker is created on each run and never stored, so this class keeps nothing
        /// between runs.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void MIDISoundEffect_op_Implicit()
        {
            // arg0 is declared as UnityEngine.Object, which matches the invoker's single input
            // type argument, so it is passed straight to Invoke.
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void MIDISoundEffect_op_Equality()
        {
            // The == and the Invoke calls are independent. The comparison result is never passed
            // to the invoker, and each Invoke call gets the original null operands.
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void MIDISoundEffect_op_Inequality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// This has the same three statements as the other implicit stubs: a null operand, the
        /// conversion to bool (false for null), and both Invoke forms on a one-input invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void PartDrumPad_op_Implicit()
        {
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void PartDrumPad_op_Equality()
        {
            // Equality on two nulls gives true here as well. The body differs from
            // MIDIKnob_op_Equality only in the method name.
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void PartDrumPad_op_Inequality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// Unity's bool conversion on UnityEngine.Object is false both for a null reference and for
        /// an object that has been destroyed, so it is not the same as a plain reference null
        /// check. This stub only exercises the null case.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void PartMIDIPower_op_Implicit()
        {
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void PartMIDIPower_op_Equality()
        {
            // The == here is UnityEngine.Object's overload, not reference equality, because both
            // operands are declared as UnityEngine.Object. Declaring them as object would bind to
            // reference comparison and leave the overload unreferenced.
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void PartMIDIPower_op_Inequality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// Only the bool conversion is referenced for this prefix's implicit stub; no other
        /// conversion target appears.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void PartSlider_op_Implicit()
        {
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void PartSlider_op_Equality()
        {
            // Trace: arg0 and arg1 are null, == gives true and goes into u0024result0, then
            // Invoke(null, null, null) runs, then Invoke(null).
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void PartSlider_op_Inequality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// The using alias at the top makes Object mean UnityEngine.Object. So arg0's declared type
        /// and the invoker's fully qualified type argument name the same type, even though one is
        /// written short.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void SliderVFX_op_Implicit()
        {
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void SliderVFX_op_Equality()
        {
            // arg0 and arg1 are separate locals even though both are null. This gives the invoker
            // two arguments, matching its two input type arguments.
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void SliderVFX_op_Inequality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// PartMusicBoxCap and MusicBoxCap are different prefixes with identical bodies. Renaming
        /// one so the names collide would not compile, because both would be the same parameterless
        /// method in one partial class.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void PartMusicBoxCap_op_Implicit()
        {
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void PartMusicBoxCap_op_Equality()
        {
            // The equality form is the same for every prefix. This one yields true for its two
            // null operands, like the others.
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void PartMusicBoxCap_op_Inequality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// Each method is public, static and parameterless, so it can be reached by name without an
        /// instance. Nothing in this class calls it.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void MusicBoxKnob_op_Implicit()
        {
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void MusicBoxKnob_op_Equality()
        {
            // Trace: arg0 and arg1 are null, == is true and goes into u0024result0, the invoker is
            // built with null, Invoke(null, null, null) runs, then Invoke(null).
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void MusicBoxKnob_op_Inequality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// The closed invoker type for two UnityEngine.Object inputs and a bool result recurs in
        /// every equality and inequality method. Deleting one such method still leaves that
        /// instantiation referenced, though its operator reference for that prefix is gone.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void MusicBoxVFX_op_Implicit()
        {
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void MusicBoxVFX_op_Equality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void MusicBoxVFX_op_Inequality()
        {
            // != on two nulls returns false, the opposite of MusicBoxVFX_op_Equality's true.
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void MusicBoxCap_op_Implicit()
        {
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void MusicBoxCap_op_Equality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// Inequality on two nulls returns false, the negation of the equality result just above.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void MusicBoxCap_op_Inequality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// The implicit conversion of a null arg0 gives false, and it is stored in u0024result0
        /// before the invoker is built.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void PartWindup_op_Implicit()
        {
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void PartWindup_op_Equality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void PartWindup_op_Inequality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// (Object)default is null for a reference type. The explicit cast only fixes the type that
        /// default takes.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void WindupSound_op_Implicit()
        {
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void WindupSound_op_Equality()
        {
            // The same two Invoke forms follow the comparison: target plus two operands, then
            // target only.
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void WindupSound_op_Inequality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// No local or invoker leaves these methods. Reordering or deleting methods in the class
        /// only changes which operator and invoker references stay in the build.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void PlushRotateAnimation_op_Implicit()
        {
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void PlushRotateAnimation_op_Equality()
        {
            // With identical null operands, == gives true. This is the same outcome as every other
            // equality method here.
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void PlushRotateAnimation_op_Inequality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// The conversion targets bool only. A null arg0 converts to false, and the invoker mirrors
        /// that with one UnityEngine.Object input and a bool result.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void PartPocketWatchButton_op_Implicit()
        {
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void PartPocketWatchButton_op_Equality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void PartPocketWatchButton_op_Inequality()
        {
            // Inequality on two nulls gives false, and Invoke receives the target plus both null
            // operands before the target-only call.
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// This follows the same pattern as the other implicit methods: null operand, bool
        /// conversion, then both Invoke forms.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void PartTelephoneDial_op_Implicit()
        {
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void PartTelephoneDial_op_Equality()
        {
            // Trace: == on two nulls is true, then Invoke(null, null, null), then Invoke(null).
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void PartTelephoneDial_op_Inequality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// The conversion on a null arg0 yields false, and the result lands in u0024result0 without
        /// further use.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TelephoneAnimation_op_Implicit()
        {
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void TelephoneAnimation_op_Equality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void TelephoneAnimation_op_Inequality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// The body matches every other op_Implicit method; only the prefix differs.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TelephoneHiddenMessage_op_Implicit()
        {
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void TelephoneHiddenMessage_op_Equality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void TelephoneHiddenMessage_op_Inequality()
        {
            // The inequality result on two nulls is false, and both Invoke overloads are then
            // called with a null target.
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// The Preserve attribute applies to this method alone. Each method needs its own attribute
        /// to survive stripping.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void TelephoneSound_op_Implicit()
        {
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void TelephoneSound_op_Equality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 == arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void TelephoneSound_op_Inequality()
        {
            Object arg0 = (Object)default; Object arg1 = (Object)default; bool u0024result0 = (bool)(arg0 != arg1); var method = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null); method.Invoke(null, arg0, arg1); method.Invoke(null);
        }
        /// <summary>
        /// This is the last method in the class, an implicit-bool form with the same null operand
        /// and one-input invoker as the other implicit methods.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void PartContinuousRotation_op_Implicit()
        {
            // The conversion on null gives false here as well. Invoke then receives the target and
            // arg0, followed by the target-only call.
            Object arg0 = (Object)default; bool u0024result0 = (bool)((UnityEngine.Object)(object)(arg0)); var method = new StaticFunctionInvoker<UnityEngine.Object,bool>(null); method.Invoke(null, arg0); method.Invoke(null);
        }
    }
}
