/*
 * Holds parameterless static stubs, each marked [Preserve], that reference UnityEngine.Object's
 * conversion to bool, its == operator or its != operator, together with a matching
 * StaticFunctionInvoker generic instantiation and calls to its Invoke overloads. The Preserve
 * attribute tells Unity's code stripping to keep each stub, and with it every operator and generic
 * type the stub names. The stubs share no state and need no call order, because each one declares
 * its own null locals and discards every result. Whatever type name prefixes a stub, its operands
 * are typed as UnityEngine.Object, so every operator use binds to UnityEngine.Object's own
 * operators. There are three shapes: a one-operand conversion paired with a two-type-argument
 * invoker, and == or != paired with a three-type-argument invoker ending in bool.
 */
using System;
using UnityEngine;
using UnityEngine.Scripting;


namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Only the inequality stub appears under this prefix. It pairs the != operator on two
        /// UnityEngine.Object operands with an invoker whose type arguments match that operator's
        /// signature: two UnityEngine.Object parameters and a bool result.
        /// </summary>
        [Preserve]
        public static void DialogueCharacter_op_Inequality()
        {
            // Both operands are null and are never assigned again, so their values affect nothing.
            // The declared type is what selects UnityEngine.Object's operator overload.
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            // Assigning to the discard keeps the comparison as a real expression, so the call to
            // the operator is still emitted even though its result is dropped.
            _ = original != dest;
            // The type arguments follow the operator's shape, with parameters first and the result
            // last. The null constructor argument only satisfies the constructor; what this line
            // references is the generic type itself.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The first argument is the target, which is null as suits a static member. Both
            // operands follow it.
            invoker.Invoke(null, original, dest);
            // With only the target given, overload resolution binds this call to a different,
            // shorter Invoke overload than the line above, so this stub references both overloads.
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion shape. The cast to bool on a UnityEngine.Object uses its implicit bool
        /// operator, and the invoker's type arguments are the one operand type followed by the bool
        /// result.
        /// </summary>
        [Preserve]
        public static void DialogueCommandController_op_Implicit()
        {
            UnityEngine.Object original = null;
            // The explicit cast spells out the conversion that UnityEngine.Object's operator
            // supplies. With a null operand, only the emitted call matters here, not its outcome.
            _ = (bool)original;
            // There are two type arguments here, against three in the comparison stubs, because
            // this operator takes a single operand.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The null target comes first, then the single operand.
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality shape. It matches the inequality stub except that it uses ==, so it names the
        /// same three-type-argument invoker instantiation again.
        /// </summary>
        [Preserve]
        public static void DialogueCommandController_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// This completes the conversion, equality and inequality trio for this prefix. The body
        /// matches the other inequality stubs line for line.
        /// </summary>
        [Preserve]
        public static void DialogueCommandController_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The prefix changes only the stub's name. The operand is still declared as
        /// UnityEngine.Object, so this binds to the same conversion operator as the other
        /// conversion stubs.
        /// </summary>
        [Preserve]
        public static void DialogueManager_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// This references the same == operator as the other equality stubs. Renaming the prefix
        /// would not change which operator is bound.
        /// </summary>
        [Preserve]
        public static void DialogueManager_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Another inequality stub with the same body. This prefix gets its own three method names
        /// even though the members they reference are the same as elsewhere.
        /// </summary>
        [Preserve]
        public static void DialogueManager_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub. If the operand were declared as a type with its own bool conversion,
        /// the cast would bind to that conversion instead. The declared type must therefore stay
        /// UnityEngine.Object to keep this body equivalent to its siblings.
        /// </summary>
        [Preserve]
        public static void DialogueRunner_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub. The locals named original and dest are simply the left and right operands
        /// of ==.
        /// </summary>
        [Preserve]
        public static void DialogueRunner_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for this prefix. It declares only locals, so it shares no state with any
        /// other stub.
        /// </summary>
        [Preserve]
        public static void DialogueRunner_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub. The invoker again takes UnityEngine.Object and bool as its two type
        /// arguments, the shape used by every conversion stub in this class.
        /// </summary>
        [Preserve]
        public static void HoldCommand_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub using the three-argument invoker: UnityEngine.Object, UnityEngine.Object,
        /// bool.
        /// </summary>
        [Preserve]
        public static void HoldCommand_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub. The != expression and the invoker name the same parameter and result
        /// types as the equality stub above it.
        /// </summary>
        [Preserve]
        public static void HoldCommand_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub for another prefix. The cast, the invoker and the two Invoke calls come
        /// in the same order as in the other conversion stubs.
        /// </summary>
        [Preserve]
        public static void NarrativeTeller_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub. Nothing consumes the comparison's result, so whatever == yields for two
        /// nulls plays no part here.
        /// </summary>
        [Preserve]
        public static void NarrativeTeller_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub whose body is identical to the other != stubs.
        /// </summary>
        [Preserve]
        public static void NarrativeTeller_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub. The operand is null throughout, and no other value flows into the cast
        /// or the invoker calls.
        /// </summary>
        [Preserve]
        public static void DialogueBGMEffect_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub. The first Invoke call passes the target and then both operands; the
        /// second passes the target alone.
        /// </summary>
        [Preserve]
        public static void DialogueBGMEffect_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for this prefix, in the same shape as the earlier ones.
        /// </summary>
        [Preserve]
        public static void DialogueBGMEffect_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub. Because [Preserve] sits on the method, stripping keeps the operator and
        /// invoker references inside it along with the method.
        /// </summary>
        [Preserve]
        public static void DialogueBox_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub. Like every stub here it is public, static and parameterless, so it can be
        /// reached without an instance or arguments.
        /// </summary>
        [Preserve]
        public static void DialogueBox_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub. Swapping the operands would bind the same operator, since both share
        /// one declared type.
        /// </summary>
        [Preserve]
        public static void DialogueBox_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub. The first Invoke call has two arguments, the null target and the
        /// operand, which mirrors the invoker's single parameter type.
        /// </summary>
        [Preserve]
        public static void DialogueFlashback_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for this prefix, with the same body as the other == stubs.
        /// </summary>
        [Preserve]
        public static void DialogueFlashback_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub, again with two null UnityEngine.Object operands.
        /// </summary>
        [Preserve]
        public static void DialogueFlashback_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub. To add a prefix, copy this method together with its equality and
        /// inequality siblings and change only the names.
        /// </summary>
        [Preserve]
        public static void DialogueNextArea_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for this prefix. The == expression and the invoker type arguments are
        /// unchanged from the other equality stubs.
        /// </summary>
        [Preserve]
        public static void DialogueNextArea_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub. It references the != operator and the three-type-argument invoker,
        /// exactly as the other inequality stubs do.
        /// </summary>
        [Preserve]
        public static void DialogueNextArea_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub. The op_ suffixes in these method names match the metadata names C#
        /// gives user-defined operators: op_Implicit, op_Equality and op_Inequality.
        /// </summary>
        [Preserve]
        public static void DialogueNextButton_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub. The suffix op_Equality corresponds to the == expression in its body.
        /// </summary>
        [Preserve]
        public static void DialogueNextButton_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub. The suffix op_Inequality corresponds to the != expression in its body.
        /// </summary>
        [Preserve]
        public static void DialogueNextButton_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub for this prefix. The cast to bool is the only operator use before the
        /// invoker lines.
        /// </summary>
        [Preserve]
        public static void DialogueSound_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub that repeats the == and invoker pattern.
        /// </summary>
        [Preserve]
        public static void DialogueSound_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub that repeats the != and invoker pattern.
        /// </summary>
        [Preserve]
        public static void DialogueSound_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub. The one-argument Invoke call here resolves the same way as in the
        /// comparison stubs, since only the target is given.
        /// </summary>
        [Preserve]
        public static void LineView_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for this prefix.
        /// </summary>
        [Preserve]
        public static void LineView_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for this prefix.
        /// </summary>
        [Preserve]
        public static void LineView_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub. Its invoker instantiation is the same closed generic type as in every
        /// other conversion stub, so repeating it here references nothing new apart from this
        /// method.
        /// </summary>
        [Preserve]
        public static void NameCard_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub. It uses the same closed invoker type as the other equality and inequality
        /// stubs.
        /// </summary>
        [Preserve]
        public static void NameCard_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for this prefix.
        /// </summary>
        [Preserve]
        public static void NameCard_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The Diary-prefixed stubs from here on follow the same three shapes as the dialogue ones.
        /// </summary>
        [Preserve]
        public static void DiaryDatas_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for this prefix.
        /// </summary>
        [Preserve]
        public static void DiaryDatas_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for this prefix.
        /// </summary>
        [Preserve]
        public static void DiaryDatas_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub, again built on a null UnityEngine.Object operand.
        /// </summary>
        [Preserve]
        public static void Diary_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for this prefix.
        /// </summary>
        [Preserve]
        public static void Diary_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for this prefix.
        /// </summary>
        [Preserve]
        public static void Diary_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub. Its two Invoke calls reach two different overloads of the
        /// two-type-argument invoker.
        /// </summary>
        [Preserve]
        public static void DiaryGenerator_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for this prefix.
        /// </summary>
        [Preserve]
        public static void DiaryGenerator_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for this prefix.
        /// </summary>
        [Preserve]
        public static void DiaryGenerator_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub for this prefix, unchanged from the pattern above.
        /// </summary>
        [Preserve]
        public static void DiaryManager_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for this prefix.
        /// </summary>
        [Preserve]
        public static void DiaryManager_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for this prefix.
        /// </summary>
        [Preserve]
        public static void DiaryManager_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }
        
        /// <summary>
        /// Conversion stub. The discard drops the bool produced by the cast.
        /// </summary>
        [Preserve]
        public static void DiaryPlayer_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for this prefix.
        /// </summary>
        [Preserve]
        public static void DiaryPlayer_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for this prefix.
        /// </summary>
        [Preserve]
        public static void DiaryPlayer_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }
        
        /// <summary>
        /// Conversion stub for this prefix. Its body is the same as the other conversion stubs.
        /// </summary>
        [Preserve]
        public static void ChangeCreditButton_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for this prefix.
        /// </summary>
        [Preserve]
        public static void ChangeCreditButton_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for this prefix.
        /// </summary>
        [Preserve]
        public static void ChangeCreditButton_op_Inequality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original != dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }
        
        /// <summary>
        /// Conversion stub for the last prefix in the class.
        /// </summary>
        [Preserve]
        public static void DiaryAnimation_op_Implicit()
        {
            UnityEngine.Object original = null;
            _ = (bool)original;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The class ends with this equality stub; no != stub follows for this prefix.
        /// </summary>
        [Preserve]
        public static void DiaryAnimation_op_Equality()
        {
            UnityEngine.Object original = null;
            UnityEngine.Object dest = null;
            _ = original == dest;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, original, dest);
            invoker.Invoke(null);
        }
    }
}
