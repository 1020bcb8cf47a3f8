/*
 * Forces code for Unity's UnityEngine.Object operators to exist in the build: the implicit
 * conversion to bool, == and !=. For each operator it also builds a StaticFunctionInvoker closed
 * over that operator's parameter and return types, then calls both of the invoker's Invoke
 * overloads. Every method stands alone: it takes no input, shares no state, returns nothing and
 * works only on local default values, so no call order is needed. The partial class and each
 * method carry Unity's Preserve attribute, so build-time code stripping keeps them. As a result,
 * the closed generic types and operator calls they reference stay visible to ahead-of-time
 * compilation.
 */
using System;
using UnityEngine.Scripting;
using UnityEngine;

namespace Unity.VisualScripting.Generated.Aot {
    [UnityEngine.Scripting.PreserveAttribute] public partial class AotStubs {
        /// <summary>
        /// Stub for inequality between two UnityEngine.Object values. Despite the prefix in its
        /// name, the code names no other type, so the operator referenced is UnityEngine.Object's
        /// own overloaded !=.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void StageAvailableText_op_Inequality() {
            // Both operands start as default, which for a reference type is null, so no real
            // object is needed to form the expression.
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            // Unity's overloaded != runs here. With both operands null it yields false, because
            // two null references count as equal. Having the expression in the method body is what
            // puts the operator call into compiled code.
            var recurse0 = arg0 != arg1;
            // Closing StaticFunctionInvoker over two UnityEngine.Object parameters and a bool
            // result creates that exact generic instantiation. The type arguments follow the
            // operator's signature: left operand, right operand, then return type.
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            // Calls the Invoke overload that takes the operands directly, a default first argument
            // followed by both UnityEngine.Object values, so that overload is also instantiated
            // for these type arguments.
            invoker0.Invoke(default, arg0, arg1);
            // Calls the overload that takes only the first argument, so both Invoke entry points
            // on this closed type are referenced. Dropping either call would leave that overload
            // out of what the stub references.
            invoker0.Invoke(default);
        }
        /// <summary>
        /// Stub for UnityEngine.Object's implicit conversion to bool, which Unity defines as true
        /// only for a live, non-null object.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void StartButton_op_Implicit() {
            // One operand is enough because the conversion is unary.
            UnityEngine.Object arg0 = default;
            // The explicit cast goes through the implicit operator. On the default null operand it
            // yields false.
            var recurse0 = (System.Boolean)(arg0);
            // Two type arguments here, the one input and the bool result, matching the
            // conversion's signature rather than the three used for the binary operators.
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            // Direct-argument overload, with the single operand after the default first argument.
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// Stub for Unity's overloaded == on UnityEngine.Object, which treats a destroyed object as
        /// equal to null as well as a null reference.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void StartButton_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            // With both operands null this evaluates to true. The rest mirrors the inequality stub
            // and uses the same three-argument closed invoker type.
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// Repeats the inequality stub under the StartButton name. The operator, operand types and
        /// invoker instantiation are the same as in StageAvailableText_op_Inequality.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void StartButton_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// Bool-conversion stub under the StartSceneMom name, identical in code to
        /// StartButton_op_Implicit.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void StartSceneMom_op_Implicit() {
            UnityEngine.Object arg0 = default;
            // The operand is null, so the conversion gives false.
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// Equality stub. Unity's == on two default operands returns true.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void StartSceneMom_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// Inequality stub. With two null operands the result is false, the negation of the
        /// equality case above.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void StartSceneMom_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// Conversion stub for the SuccessPrologue name. The type written in the code is still
        /// UnityEngine.Object, so the base class operator is the one referenced.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SuccessPrologue_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// Equality stub. Its invoker takes two inputs and then a bool result, in that order, which
        /// must match the operator's signature.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SuccessPrologue_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// Inequality stub, matching SuccessPrologue_op_Equality except for the operator.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SuccessPrologue_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// AutoScroll conversion stub: one default operand, the unary bool conversion, and the
        /// two-type-argument invoker.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AutoScroll_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// AutoScroll equality stub. It evaluates null == null, which is true.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AutoScroll_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// AutoScroll inequality stub. It evaluates null != null, which is false.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void AutoScroll_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// ChangeSceneButton conversion stub, following the same four steps: default operand,
        /// conversion, invoker construction, then both Invoke calls.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ChangeSceneButton_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// ChangeSceneButton equality stub. The direct Invoke call passes both operands after the
        /// default first argument.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ChangeSceneButton_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// ChangeSceneButton inequality stub. It shares its closed invoker type with every equality
        /// and inequality stub in the class, each of which uses UnityEngine.Object,
        /// UnityEngine.Object, System.Boolean.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ChangeSceneButton_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// MarkText conversion stub. Its invoker type, closed over UnityEngine.Object and
        /// System.Boolean, is the same one every conversion stub in the class constructs.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void MarkText_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// MarkText equality stub. Neither Invoke call uses the other's result, so their order
        /// carries no dependency.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void MarkText_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// MarkText inequality stub, giving the negation of the equality stub's result for the same
        /// null operands.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void MarkText_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// SelectableUI conversion stub. A destroyed object would also convert to false, but the
        /// default operand here is simply null.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SelectableUI_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// SelectableUI equality stub over two null operands, true by Unity's equality rule.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SelectableUI_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// SelectableUI inequality stub over two null operands, false by the same rule.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SelectableUI_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// TriggerEventButton conversion stub. The method returns void, so callers get no value
        /// from it.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void TriggerEventButton_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// TriggerEventButton equality stub. Each stub declares its own locals, so editing one
        /// method cannot affect another.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void TriggerEventButton_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// TriggerEventButton inequality stub, with the same closed invoker type as the equality
        /// stub just above.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void TriggerEventButton_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// UIClick conversion stub. Removing the Preserve attribute would leave the method open to
        /// code stripping.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void UIClick_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// UIClick equality stub. The operands are typed as UnityEngine.Object, so Unity's
        /// overload, not reference equality on object, is bound.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void UIClick_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// UIClick inequality stub, with the same operand typing and therefore the same overloaded
        /// operator binding.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void UIClick_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// UIHover conversion stub. The cast to System.Boolean binds to UnityEngine.Object's
        /// implicit operator.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void UIHover_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// UIHover equality stub. Null == null gives true.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void UIHover_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// UIHover inequality stub. Null != null gives false.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void UIHover_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// VMouse conversion stub, referencing the unary operator and its two-type-argument
        /// invoker.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void VMouse_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// VMouse equality stub, referencing the binary operator and its three-type-argument
        /// invoker.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void VMouse_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// VMouse inequality stub. Both Invoke overloads are called, just as in the equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void VMouse_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// FixedResolutionCanvas conversion stub. The default operand converts to false.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void FixedResolutionCanvas_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// FixedResolutionCanvas equality stub. Two default operands compare equal, so it yields
        /// true.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void FixedResolutionCanvas_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// FixedResolutionCanvas inequality stub. Two default operands yield false.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void FixedResolutionCanvas_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// BlackScreen conversion stub, structured like every other conversion stub in the class.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BlackScreen_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// BlackScreen equality stub. The invoker's type arguments list both operands before the
        /// bool result.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BlackScreen_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// BlackScreen inequality stub. The operand types match the equality stub so that the same
        /// closed invoker type is referenced.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BlackScreen_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// DescriptionBox conversion stub. Unity's conversion is false here because the operand is
        /// null.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void DescriptionBox_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// DescriptionBox equality stub, true for the two null operands.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void DescriptionBox_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// DescriptionBox inequality stub, false for the two null operands.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void DescriptionBox_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// LockedTabPopup conversion stub. The single-argument Invoke call supplies only the
        /// default first parameter.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LockedTabPopup_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// LockedTabPopup equality stub. The three-argument Invoke call supplies the default first
        /// parameter and both operands.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LockedTabPopup_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// LockedTabPopup inequality stub, covering the remaining binary operator for this name.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LockedTabPopup_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// PerfectionSlider conversion stub, referencing the implicit bool operator on
        /// UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void PerfectionSlider_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// PerfectionSlider equality stub, referencing the overloaded ==.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void PerfectionSlider_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// PerfectionSlider inequality stub, referencing the overloaded !=.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void PerfectionSlider_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// SkipMessage conversion stub. The default null operand yields false.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SkipMessage_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// SkipMessage equality stub. Null compared with null yields true.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SkipMessage_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// SkipMessage inequality stub. Null compared with null yields false.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SkipMessage_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// SuccessUI conversion stub, with the same body as the other conversion stubs apart from
        /// its name.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SuccessUI_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// SuccessUI equality stub. Its locals are independent of every other method.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SuccessUI_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// SuccessUI inequality stub, using the same closed invoker type as SuccessUI_op_Equality.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SuccessUI_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// TabBarPopup conversion stub, referencing the two-type-argument invoker.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void TabBarPopup_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// TabBarPopup equality stub, referencing the three-type-argument invoker.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void TabBarPopup_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// TabBarPopup inequality stub. With the conversion and equality stubs, it covers all three
        /// operators for this name.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void TabBarPopup_op_Inequality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 != arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// TabBarPopupAnim conversion stub. The default operand converts to false through Unity's
        /// implicit operator.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void TabBarPopupAnim_op_Implicit() {
            UnityEngine.Object arg0 = default;
            var recurse0 = (System.Boolean)(arg0);
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0);
            invoker0.Invoke(default);
        }
        /// <summary>
        /// TabBarPopupAnim equality stub. It evaluates null == null, which is true, then calls both
        /// Invoke overloads on the three-argument closed invoker.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void TabBarPopupAnim_op_Equality() {
            UnityEngine.Object arg0 = default;
            UnityEngine.Object arg1 = default;
            var recurse0 = arg0 == arg1;
            var invoker0 = new Unity.VisualScripting.StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,System.Boolean>(null);
            invoker0.Invoke(default, arg0, arg1);
            invoker0.Invoke(default);
        }
    }
}
