/*
 * Gives an ahead-of-time compiled build concrete, statically visible uses of three operators on
 * UnityEngine.Object: the implicit bool conversion, == and !=. Every method is marked [Preserve]
 * so that Unity's managed code stripping keeps it. Each method first applies its operator directly
 * to null locals. It then constructs the matching closed StaticFunctionInvoker type and calls
 * Invoke twice: once with a target plus arguments, once with a target alone. Results are discarded
 * and no state is shared between methods. The methods come in groups of three that differ only in
 * their name prefix, and no body refers to the type that prefix names.
 */
using UnityEngine.Scripting;


namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// [Preserve] stops Unity's code stripping from removing this method, even though no shown
        /// code calls it. Without the attribute, the linker could drop the stub and every operator
        /// and generic reference inside it.
        /// </summary>
        [Preserve]
        public static void CleanManager_op_Implicit()
        {
            // A typed local is needed here. A bare literal cannot stand in, because (bool)null
            // does not compile: the literal null has no type from which to find a conversion
            // operator.
            UnityEngine.Object arg = null;
            // The cast runs UnityEngine.Object's implicit bool operator. The discard is required
            // because a cast on its own is not a valid C# statement. With arg null, the cast
            // yields false.
            _ = (bool)arg;

            // Closing the generic type over UnityEngine.Object and bool places that exact
            // instantiation in compiled code. The constructor is given null.
            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // Both the target and the single argument are null here, and the returned value is
            // ignored. This line references the Invoke form that takes a target followed by
            // arguments.
            gen.Invoke(null, arg);

            // Invoke with only a target is the second call shape, so both forms appear for this
            // closed type.
            gen.Invoke(null);
        }

        /// <summary>
        /// Same shape as the implicit-conversion stub above, widened to the two-operand operator
        /// and its three-type-argument invoker.
        /// </summary>
        [Preserve]
        public static void CleanManager_op_Equality()
        {
            // Declaring the operands as UnityEngine.Object makes overload resolution pick Unity's
            // == rather than plain reference equality.
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Worked case: null == null evaluates to true under Unity's operator, and the discard
            // throws that result away.
            _ = arg0 == arg1;

            // StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> is the closed
            // type shared by the equality and inequality stubs, since both operators take two
            // UnityEngine.Object values and return bool.
            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The target is null, followed by the two operands in the same order the operator
            // receives them.
            gen.Invoke(null, arg0, arg1);
            // Target-only call, mirroring the second Invoke shape used in the single-argument
            // stubs.
            gen.Invoke(null);
        }

        [Preserve]
        public static void CleanManager_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // With both operands null, Unity's != gives false, the negation of the equality case
            // above.
            _ = arg0 != arg1;

            // Same closed type as in CleanManager_op_Equality. Repeating it names the same
            // instantiation and adds no new generic code.
            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// This body matches CleanManager_op_Implicit line for line. Only the name prefix changes,
        /// and the prefix is not used by the code.
        /// </summary>
        [Preserve]
        public static void DontDestroyOnLoad_op_Implicit()
        {
            UnityEngine.Object arg = null;
            // Unity's bool conversion also reports false for an object that has been destroyed,
            // but the value tested here is a plain null.
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void DontDestroyOnLoad_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Unity's == also treats a destroyed object as equal to null. That branch is not
            // exercised with these null locals, but the operator itself is still referenced.
            _ = arg0 == arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void DontDestroyOnLoad_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Another group of three identical stubs; only the name prefix separates it from the
        /// groups above.
        /// </summary>
        [Preserve]
        public static void GameAnalyticsInitializer_op_Implicit()
        {
            UnityEngine.Object arg = null;
            // Same conversion as the other implicit stubs: null in, false out, result discarded.
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void GameAnalyticsInitializer_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 == arg1;

            // The invoker local never leaves the method, so nothing built here is visible to any
            // other stub.
            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void GameAnalyticsInitializer_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Each group keeps the order implicit, equality, inequality. The bodies do not depend on
        /// that order; it only keeps the groups uniform.
        /// </summary>
        [Preserve]
        public static void GameManager_op_Implicit()
        {
            UnityEngine.Object arg = null;
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The argument passes through as UnityEngine.Object, matching the invoker's first type
            // argument, so no conversion is needed at the call.
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void GameManager_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 == arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void GameManager_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Inequality on two null locals. The operator chosen is UnityEngine.Object's !=, which
            // is declared alongside its == counterpart.
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Stub bodies carry no per-type data, so a group can be removed without affecting the
        /// others. The shared closed invoker types stay referenced as long as any group remains.
        /// </summary>
        [Preserve]
        public static void InputManager_op_Implicit()
        {
            UnityEngine.Object arg = null;
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void InputManager_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 == arg1;

            // Constructed the same way as every two-operand stub: a null constructor argument,
            // then two Invoke calls on the result.
            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void InputManager_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Same three-method pattern again; the prefix does not change which operator or invoker
        /// type is referenced.
        /// </summary>
        [Preserve]
        public static void VibrationPlayer_op_Implicit()
        {
            UnityEngine.Object arg = null;
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void VibrationPlayer_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // The result of the comparison is discarded. Only the operator reference in compiled
            // code remains observable.
            _ = arg0 == arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void VibrationPlayer_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Identical to the implicit-conversion stubs above; reading one body covers every method
        /// in this group.
        /// </summary>
        [Preserve]
        public static void MakeOne_op_Implicit()
        {
            UnityEngine.Object arg = null;
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // Calling Invoke with a target and one argument keeps that overload in use for the
            // UnityEngine.Object-to-bool invoker.
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void MakeOne_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 == arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void MakeOne_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Same stub shape as before; only the name prefix varies.
        /// </summary>
        [Preserve]
        public static void GuideData_op_Implicit()
        {
            UnityEngine.Object arg = null;
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void GuideData_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Under Unity's operator, two null UnityEngine.Object references compare equal,
            // yielding true.
            _ = arg0 == arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void GuideData_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Same single-argument conversion stub; its body never refers to the prefix type.
        /// </summary>
        [Preserve]
        public static void GuideTitle_op_Implicit()
        {
            UnityEngine.Object arg = null;
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void GuideTitle_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 == arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void GuideTitle_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 != arg1;

            // Reuses the shared two-operand closed type; the constructor again receives null.
            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Another identical group of three; both the direct operator uses and the invoker uses are
        /// unchanged.
        /// </summary>
        [Preserve]
        public static void OnboardingData_op_Implicit()
        {
            UnityEngine.Object arg = null;
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void OnboardingData_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Equality via UnityEngine.Object's operator on two nulls; the value is dropped.
            _ = arg0 == arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void OnboardingData_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Same implicit-conversion stub: null local, discarded cast, then two Invoke calls.
        /// </summary>
        [Preserve]
        public static void OnboardingLine_op_Implicit()
        {
            UnityEngine.Object arg = null;
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void OnboardingLine_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 == arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void OnboardingLine_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Invoke with a null target and two null operands; the return value is not read.
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Another group of three stubs whose bodies are unchanged apart from the name.
        /// </summary>
        [Preserve]
        public static void OnboardingManager_op_Implicit()
        {
            UnityEngine.Object arg = null;
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void OnboardingManager_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 == arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void OnboardingManager_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Same three-method shape. The prefix is part of the method name only, not of any type
        /// reference in the body.
        /// </summary>
        [Preserve]
        public static void MySceneManager_op_Implicit()
        {
            UnityEngine.Object arg = null;
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void MySceneManager_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 == arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void MySceneManager_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Null compared with null through !=, which yields false under Unity's operator.
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Identical conversion stub; the prefix type is never referenced.
        /// </summary>
        [Preserve]
        public static void AntiqueAudioListener_op_Implicit()
        {
            UnityEngine.Object arg = null;
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void AntiqueAudioListener_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 == arg1;

            // Same closed invoker type as every equality and inequality stub in this class.
            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void AntiqueAudioListener_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Another repeat of the implicit-conversion pattern.
        /// </summary>
        [Preserve]
        public static void AudioClipDictionary_op_Implicit()
        {
            UnityEngine.Object arg = null;
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void AudioClipDictionary_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 == arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void AudioClipDictionary_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Same stub body again; the prefix type does not appear anywhere in the code.
        /// </summary>
        [Preserve]
        public static void AudioManager_op_Implicit()
        {
            UnityEngine.Object arg = null;
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void AudioManager_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 == arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void AudioManager_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Discarded != on two null UnityEngine.Object locals, evaluating to false.
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Another group of three identical stubs.
        /// </summary>
        [Preserve]
        public static void AudioMixerDictionary_op_Implicit()
        {
            UnityEngine.Object arg = null;
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void AudioMixerDictionary_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 == arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void AudioMixerDictionary_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Same implicit, equality and inequality trio as every other group.
        /// </summary>
        [Preserve]
        public static void AudioMixerKeyList_op_Implicit()
        {
            UnityEngine.Object arg = null;
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void AudioMixerKeyList_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 == arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void AudioMixerKeyList_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Identical conversion stub; Invoke follows with and without an argument.
        /// </summary>
        [Preserve]
        public static void AMBController_op_Implicit()
        {
            UnityEngine.Object arg = null;
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void AMBController_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 == arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void AMBController_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        /// <summary>
        /// Last group in the class; its three bodies match every earlier group line for line.
        /// </summary>
        [Preserve]
        public static void BGMController_op_Implicit()
        {
            UnityEngine.Object arg = null;
            // The cast uses UnityEngine.Object's bool operator: null gives false, and the value is
            // discarded.
            _ = (bool)arg;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg);

            gen.Invoke(null);
        }

        [Preserve]
        public static void BGMController_op_Equality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            _ = arg0 == arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }

        [Preserve]
        public static void BGMController_op_Inequality()
        {
            UnityEngine.Object arg0 = null;
            UnityEngine.Object arg1 = null;
            // Final inequality use: null != null is false, and the discard drops it.
            _ = arg0 != arg1;

            var gen = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Two operands after a null target, then the target-only form, as in every two-operand
            // stub.
            gen.Invoke(null, arg0, arg1);
            gen.Invoke(null);
        }
    }
}
