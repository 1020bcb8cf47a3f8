/*
 * Declares a set of parameterless static stub methods in the partial AotStubs class. Each stub
 * names one UnityEngine.Object operator and the StaticFunctionInvoker type whose generic arguments
 * match that operator's signature. Every body follows the same pattern: set the locals to default,
 * apply the operator once and discard the result, then build an invoker from a default argument
 * and call Invoke twice. The stubs share no state, need no call order, and none calls another.
 * Preserve keeps each method, and the operators and invoker types it names, from being removed by
 * Unity's managed code stripping.
 */
using Sirenix.OdinInspector;
using System;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.Scripting;

#region Namespaces

namespace Unity.VisualScripting.Generated
{
    namespace Aot
    {
        public partial class AotStubs
        {
            /// <summary>
            /// Both operands are default, so Unity's overloaded == compares null with null and
            /// yields true. The result is stored only so the operator call stays in the body. The
            /// invoker's generic arguments match the operator: two UnityEngine.Object parameters
            /// and a Boolean return. Its constructor gets default instead of a real method. The
            /// first Invoke passes default as the target, which suits a static operator, and then
            /// both operands. The second Invoke passes the target alone.
            /// </summary>
            [Preserve] public static void AntiqueBlock_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// Same shape as the equality stub, but it names != instead. With both operands
            /// default, the expression evaluates to false. AntiqueBlock is the only prefix in this
            /// file with no _op_Implicit stub, so it has two stubs where every other prefix has
            /// three.
            /// </summary>
            [Preserve] public static void AntiqueBlock_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// The cast to bool uses UnityEngine.Object's implicit conversion. It gives false for a
            /// null reference and for a destroyed object, and target is default here, so result is
            /// false. The invoker type has one UnityEngine.Object parameter and a Boolean return,
            /// which matches the conversion. Invoke gets default as the static target, then target
            /// as the only operand.
            /// </summary>
            [Preserve] public static void AntiqueCollider_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// Matches the AntiqueBlock equality stub line for line. Only the prefix changes, so
            /// the stubs differ in name while naming the same operator and the same invoker type.
            /// </summary>
            [Preserve] public static void AntiqueCollider_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// Inequality for the AntiqueCollider prefix. With both locals null, != returns false,
            /// the opposite of the equality stub just above.
            /// </summary>
            [Preserve] public static void AntiqueCollider_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// From here on, each prefix has three stubs in a fixed order: the implicit bool
            /// conversion, then ==, then !=. No body uses its prefix, so a group can be copied
            /// under a new prefix without changing the body.
            /// </summary>
            [Preserve] public static void AntiqueNarrativeTrigger_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// The Invoke overload that takes the target plus two operands runs before the one that
            /// takes only the target. Both calls use the same invoker instance, and both results
            /// are discarded.
            /// </summary>
            [Preserve] public static void AntiqueNarrativeTrigger_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// The != stub for AntiqueNarrativeTrigger. Its operand types are UnityEngine.Object,
            /// not a type of that name, so the local declarations do not depend on any class with
            /// this prefix.
            /// </summary>
            [Preserve] public static void AntiqueNarrativeTrigger_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// The local named target is the operand of the conversion. The default passed first to
            /// Invoke fills the instance slot, which a static operator does not use. These are two
            /// different arguments even though both are default.
            /// </summary>
            [Preserve] public static void AntiqueZoom_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// Unity's == treats a destroyed object as equal to null. Unlike plain reference
            /// equality, it can therefore give true for two distinct references when both have been
            /// destroyed. This stub only reaches the null-with-null case.
            /// </summary>
            [Preserve] public static void AntiqueZoom_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// Completes the AntiqueZoom group. The invoker type here is the same closed type named
            /// in every == and != stub, because both operators take two UnityEngine.Object values
            /// and return Boolean.
            /// </summary>
            [Preserve] public static void AntiqueZoom_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// The HighlightingController group begins with the one-operand invoker,
            /// StaticFunctionInvoker&lt;UnityEngine.Object, Boolean&gt;. Every _op_Implicit stub in
            /// the file names this same type.
            /// </summary>
            [Preserve] public static void HighlightingController_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// The equality result is a Boolean held in a var local. It is never read, so a reader
            /// can only check that the operator call and the invoker construction happen in this
            /// order.
            /// </summary>
            [Preserve] public static void HighlightingController_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void HighlightingController_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// The InvisibleAntique conversion stub makes one bool cast and one invoker. The cast
            /// happens before the invoker is built, so the operator is named even if a later step
            /// in the body does not complete.
            /// </summary>
            [Preserve] public static void InvisibleAntique_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// Both equality operands start as default, so the branch inside Unity's == for two
            /// null-like sides is the one taken. No Unity object is created or looked up anywhere
            /// in the body.
            /// </summary>
            [Preserve] public static void InvisibleAntique_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void InvisibleAntique_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// MaterialEmissionController follows the three-stub layout. Like every stub here, the
            /// conversion stub is public, static and takes no parameters, so it can be called
            /// without an instance or arguments.
            /// </summary>
            [Preserve] public static void MaterialEmissionController_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// The stub names == on UnityEngine.Object through variables of that static type.
            /// Writing the operands as that base type makes the compiler bind the base operator
            /// rather than any overload a derived class might declare.
            /// </summary>
            [Preserve] public static void MaterialEmissionController_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void MaterialEmissionController_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// The NarrativeTellerPlayer conversion stub. Its invoker has two generic arguments,
            /// one fewer than the equality invoker, because the conversion has one operand.
            /// </summary>
            [Preserve] public static void NarrativeTellerPlayer_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// Traced with its defaults, left == right gives true. The first Invoke then receives
            /// three arguments, default, left and right, in the same order as the operator's
            /// parameters after the leading target.
            /// </summary>
            [Preserve] public static void NarrativeTellerPlayer_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void NarrativeTellerPlayer_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// CatLoopSound starts its group with the bool conversion. The bool cast is the only
            /// expression in these stubs whose source and result types differ.
            /// </summary>
            [Preserve] public static void CatLoopSound_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// Equality for CatLoopSound. The body makes no field or static access, so stubs in
            /// different groups cannot affect one another.
            /// </summary>
            [Preserve] public static void CatLoopSound_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void CatLoopSound_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// KeyInteraction group, conversion first. As in the others, the default passed to the
            /// StaticFunctionInvoker constructor takes the place of the method the invoker would
            /// wrap.
            /// </summary>
            [Preserve] public static void KeyInteraction_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// Equality in the KeyInteraction group. The invoker is created after the == expression
            /// has been evaluated.
            /// </summary>
            [Preserve] public static void KeyInteraction_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void KeyInteraction_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// OcarinaInteractionHandler conversion stub. Its single-operand Invoke call passes
            /// exactly two arguments: the default target and the local target.
            /// </summary>
            [Preserve] public static void OcarinaInteractionHandler_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// The equality stub for this prefix. The operands are named left and right, which
            /// mirrors the parameter order of the two-operand Invoke call that follows.
            /// </summary>
            [Preserve] public static void OcarinaInteractionHandler_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void OcarinaInteractionHandler_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// OcarinaSound starts its group here. Its conversion stub is identical to the
            /// OcarinaInteractionHandler one apart from the name.
            /// </summary>
            [Preserve] public static void OcarinaSound_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void OcarinaSound_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// Inequality for OcarinaSound. The null-with-null case used here returns false.
            /// </summary>
            [Preserve] public static void OcarinaSound_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// RingStick group, conversion stub. A null operand makes the implicit bool operator
            /// return false without reaching any destroyed-object check.
            /// </summary>
            [Preserve] public static void RingStick_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// The RingStick equality stub names the same operator as the other equality stubs. The
            /// == and != stubs together cover both comparison operators for this prefix.
            /// </summary>
            [Preserve] public static void RingStick_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void RingStick_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// SnowGlobeFinishSound conversion stub. It declares one local for the conversion
            /// result and one for the invoker, and returns nothing.
            /// </summary>
            [Preserve] public static void SnowGlobeFinishSound_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void SnowGlobeFinishSound_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void SnowGlobeFinishSound_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// AntiquePart begins the last run of groups: AntiquePart, AntiquePartDelay,
            /// AntiquePartOutline, OutlineControl, BarnacleCondition and HandToolCondition. Each
            /// group repeats the three-stub layout in the same order.
            /// </summary>
            [Preserve] public static void AntiquePart_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void AntiquePart_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void AntiquePart_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// AntiquePartDelay conversion stub. Its body matches AntiquePart's exactly, so
            /// changing one does not require changing the other.
            /// </summary>
            [Preserve] public static void AntiquePartDelay_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void AntiquePartDelay_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void AntiquePartDelay_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// AntiquePartOutline conversion stub. With target default, the cast yields false
            /// before the invoker is constructed.
            /// </summary>
            [Preserve] public static void AntiquePartOutline_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void AntiquePartOutline_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void AntiquePartOutline_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// OutlineControl conversion stub. Like every stub, it sits directly in the partial
            /// class and is marked with Preserve.
            /// </summary>
            [Preserve] public static void OutlineControl_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void OutlineControl_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void OutlineControl_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// BarnacleCondition group, conversion first. Both invoker shapes, with one and with
            /// two UnityEngine.Object parameters, are named again across this group.
            /// </summary>
            [Preserve] public static void BarnacleCondition_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void BarnacleCondition_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            [Preserve] public static void BarnacleCondition_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// HandToolCondition conversion stub, the last _op_Implicit stub here. With
            /// AntiqueBlock missing this variant, the file has nineteen conversion stubs.
            /// </summary>
            [Preserve] public static void HandToolCondition_op_Implicit() { UnityEngine.Object target = default; var result = ((bool)target); var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, target); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// Equality for HandToolCondition. As in each == stub, the default operands make the
            /// result true.
            /// </summary>
            [Preserve] public static void HandToolCondition_op_Equality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left == right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

            /// <summary>
            /// The final stub in the class body. With AntiqueBlock's two stubs and three for each
            /// of the other nineteen prefixes, the class holds fifty-nine stubs in all.
            /// </summary>
            [Preserve] public static void HandToolCondition_op_Inequality() { UnityEngine.Object left = default; UnityEngine.Object right = default; var result = left != right; var aotDynamicInvoker0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean>(default); aotDynamicInvoker0.Invoke(default, left, right); aotDynamicInvoker0.Invoke(default); }

        }
    }
}

#endregion
