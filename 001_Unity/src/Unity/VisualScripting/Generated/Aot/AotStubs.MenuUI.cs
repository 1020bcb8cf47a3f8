/*
 * Makes the UnityEngine.Object operators for bool conversion, == and != available to Visual
 * Scripting invokers in ahead-of-time builds. Each static method here has Unity's
 * PreserveAttribute, so the linker does not strip it. Each body calls one operator directly, then
 * creates a StaticFunctionInvoker with generic arguments that match that operator and references
 * its Invoke calls. That puts those concrete generic types into a build where code cannot be
 * produced at run time. The methods share no state and need no call order. Every operand is null,
 * and no computed result is read.
 */
namespace Unity.VisualScripting.Generated.Aot
{
    using UnityEngine;
    using System;
    using Sirenix.OdinInspector;
    using UnityEngine.Scripting;


    
    public partial class AotStubs
    {
        /// <summary>
        /// Three stub bodies repeat through this class, chosen by the method-name suffix.
        /// op_Implicit covers the bool conversion, op_Equality covers ==, and op_Inequality covers
        /// !=. The name before the suffix never changes the body: every stub here uses
        /// UnityEngine.Object for its operands and invoker type arguments.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void KeyBindingElement_op_Inequality()
        {
            // The operands are null because the stub only needs to reference the operator and the
            // invoker types, not to compare real objects.
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            // Because both operands are typed as UnityEngine.Object, != binds to that class's
            // overloaded operator and not to plain reference comparison. For null and null it
            // yields false.
            var result = left != right;
            // The type arguments mirror the operator's signature, with two UnityEngine.Object
            // parameters and a bool return. The constructor argument is null, and the instance is
            // only used to name this closed generic type.
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The first argument of Invoke is null, and the two operands follow it. This
            // references the argument-taking call on the invoker.
            invoker.Invoke(null, left, right);
            // The call with only the leading null is referenced too, so both Invoke shapes appear
            // for this instantiation.
            invoker.Invoke(null);
        }

        /// <summary>
        /// Covers UnityEngine.Object's conversion to bool, which tests whether the object exists. A
        /// null reference converts to false.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void KeyBindingUIController_op_Implicit()
        {
            UnityEngine.Object target = null;
            // The cast selects the implicit bool operator. With target null, result is false.
            var result = (bool)target;
            // There are only two type arguments because the conversion takes one
            // UnityEngine.Object and returns a bool.
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // Passes the single operand after the leading null. This matches the one-parameter
            // shape of the invoker.
            invoker.Invoke(null, target);
            // References the argument-less Invoke for the one-parameter invoker as well.
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stubs match the inequality ones, with == in place of !=. Both use the same
        /// three type arguments, so both operators resolve to one closed generic invoker type.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void KeyBindingUIController_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            // Worked case: left = null and right = null, so UnityEngine.Object's == returns true.
            // That is the opposite of the != stubs for the same inputs.
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Same body as KeyBindingElement_op_Inequality, and only the name differs. A change to one
        /// body shape therefore has to be repeated for every name that uses it.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void KeyBindingUIController_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Identical to KeyBindingUIController_op_Implicit. The name prefix has no effect on which
        /// operator or generic type is referenced.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SensitivitySlider_op_Implicit()
        {
            UnityEngine.Object target = null;
            // As in every op_Implicit stub, the null target makes the bool conversion evaluate to
            // false.
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the same null-and-null inputs. Here result holds true, but nothing
        /// reads it.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SensitivitySlider_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub identical to the others. Renaming it would not change the referenced
        /// operator, since the operand types, not the name, decide the binding.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SensitivitySlider_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub. The null local is typed as UnityEngine.Object, so the cast resolves to
        /// that class's operator, whatever the name prefix says.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ToggleOnOff_op_Implicit()
        {
            UnityEngine.Object target = null;
            var result = (bool)target;
            // Same two-argument generic instantiation as the other op_Implicit stubs, so a build
            // contains it once however many stubs reference it.
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        /// <summary>
        /// == stub. Comparing two null UnityEngine.Object references gives true.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ToggleOnOff_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// != stub. Changing the operand type here would change which operator and which invoker
        /// instantiation the stub references.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ToggleOnOff_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with the same body as the other op_Implicit methods, so (bool)null again
        /// evaluates to false.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void UIPanel_op_Implicit()
        {
            UnityEngine.Object target = null;
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        [UnityEngine.Scripting.PreserveAttribute]
        public static void UIPanel_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left == right;
            // The three-argument instantiation matches the one in the != stubs. Only the direct
            // operator call on the line above separates the equality and inequality bodies.
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub. With both sides null, the overloaded != returns false.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void UIPanel_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub. The PreserveAttribute applies to this method alone, so a new stub needs
        /// its own attribute to survive stripping.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void UIPopupBlock_op_Implicit()
        {
            UnityEngine.Object target = null;
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub, identical in body to UIPanel_op_Equality.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void UIPopupBlock_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub, identical in body to UIPanel_op_Inequality.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void UIPopupBlock_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub. Nothing is returned, so the bool computed from the null target stays
        /// local.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LanguageDropDown_op_Implicit()
        {
            UnityEngine.Object target = null;
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub. Both Invoke shapes follow the direct == call in the same order as
        /// elsewhere.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LanguageDropDown_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            // Evaluates to true for the two null operands, as in every op_Equality stub.
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub. All three statements after the declarations use the same two null
        /// locals.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LanguageDropDown_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub with the same single-parameter invoker as the other op_Implicit methods.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LanguageItem_op_Implicit()
        {
            UnityEngine.Object target = null;
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub, same body and types as the other op_Equality methods.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LanguageItem_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub, same body and types as the other op_Inequality methods.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LanguageItem_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub. The local named result is never used after it is assigned.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ResetData_op_Implicit()
        {
            UnityEngine.Object target = null;
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ResetData_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ResetData_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void VolumeSlider_op_Implicit()
        {
            UnityEngine.Object target = null;
            // Converting the null target gives false. The value only exists so the operator call
            // is present.
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub. null == null gives true.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void VolumeSlider_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub. null != null gives false.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void VolumeSlider_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub, identical to the others despite the name.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BezierCurve_op_Implicit()
        {
            UnityEngine.Object target = null;
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BezierCurve_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BezierCurve_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BezierMover_op_Implicit()
        {
            UnityEngine.Object target = null;
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BezierMover_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void BezierMover_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            // Uses the same invoker type arguments as every op_Equality and op_Inequality stub in
            // this class.
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ButtonAnimationController_op_Implicit()
        {
            UnityEngine.Object target = null;
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ButtonAnimationController_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ButtonAnimationController_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void FloatLightMover_op_Implicit()
        {
            UnityEngine.Object target = null;
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void FloatLightMover_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void FloatLightMover_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LayoutElementWithMaxValues_op_Implicit()
        {
            UnityEngine.Object target = null;
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The target is null and comes after the leading null argument, the same as in every
            // other conversion stub.
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LayoutElementWithMaxValues_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LayoutElementWithMaxValues_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LayoutMaxSizeEditor_op_Implicit()
        {
            UnityEngine.Object target = null;
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LayoutMaxSizeEditor_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void LayoutMaxSizeEditor_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void StartFloatLightMovement_op_Implicit()
        {
            UnityEngine.Object target = null;
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void StartFloatLightMovement_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void StartFloatLightMovement_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            // Worked case: null != null gives false for UnityEngine.Object, and the value is
            // discarded.
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ButtonInputReceiver_op_Implicit()
        {
            UnityEngine.Object target = null;
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ButtonInputReceiver_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void ButtonInputReceiver_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SliderHandleButton_op_Implicit()
        {
            UnityEngine.Object target = null;
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SliderHandleButton_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void SliderHandleButton_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void TitleButton_op_Implicit()
        {
            UnityEngine.Object target = null;
            // Converting a null UnityEngine.Object gives false.
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void TitleButton_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left == right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void TitleButton_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            var result = left != right;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub and the last method in this class. It has the same body as every other
        /// op_Implicit stub.
        /// </summary>
        [UnityEngine.Scripting.PreserveAttribute]
        public static void TitleLanguageSelect_op_Implicit()
        {
            UnityEngine.Object target = null;
            // The null target converts to false here too. Nothing reads the result.
            var result = (bool)target;
            InvokerBase invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
    }
}
