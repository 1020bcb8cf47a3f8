/*
 * Keeps UnityEngine.Object's implicit bool conversion, its == and != operators, and two generic
 * forms of StaticFunctionInvoker referenced in compiled code. These stubs are grouped into regions
 * named after types that inherit those operators. Every stub follows one shape: it declares null
 * UnityEngine.Object locals, applies the operator and discards the result, then builds an invoker
 * whose type arguments match that operator and calls Invoke twice. The Preserve attribute from
 * UnityEngine.Scripting keeps Unity's managed code stripping from removing the stubs, so what they
 * reference stays in the build. The stubs share no state and need no call order, and nothing they
 * compute is kept.
 */
namespace Unity.VisualScripting.Generated.Aot
{
    using UnityEngine.Scripting;
    
    public partial class AotStubs
    {
        #region UnityEngine.UIElements.StyleSheet

        /// <summary>
        /// The locals are typed as UnityEngine.Object, so this calls the base class's != rather
        /// than anything declared on StyleSheet. This region holds only the inequality stub, with
        /// no conversion or equality stub beside it.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_StyleSheet_op_Inequality()
        {
            // Both operands are plain nulls, so the method needs no object to exist. With two
            // nulls, the inequality on the next line evaluates to false.
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            // Assigning to the discard keeps the call to the user-defined operator in the method
            // body and drops its bool result.
            _ = op1 != op2;
            
            // The type arguments <Object, Object, bool> mirror the operator: two
            // UnityEngine.Object operands and a bool result. The constructor is handed null.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            // A null first argument followed by both operands references the three-value Invoke
            // form on this generic instantiation.
            invoker.Invoke(null, op1, op2);
            // The second Invoke passes only the leading null, so the shorter call form is
            // referenced too. Neither return value is read.
            invoker.Invoke(null);
        }

        #endregion
    
        #region UnityEngine.UIElements.ThemeStyleSheet

        /// <summary>
        /// Covers the implicit UnityEngine.Object-to-bool conversion. Every _op_Implicit stub
        /// further down repeats these exact steps, differing only in its region.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_ThemeStyleSheet_op_Implicit()
        {
            // Because obj is null, UnityEngine.Object's conversion on the next line yields false.
            UnityEngine.Object obj = null;
                
            // Writing the cast explicitly makes the compiler call the implicit conversion
            // operator. The discard throws the bool away.
            _ = (bool)obj;
            
            // Only two type arguments are needed here: one UnityEngine.Object input and the bool
            // the conversion returns.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            // Passes null then obj, which matches the one-operand shape of the conversion.
            invoker.Invoke(null, obj);
            // Repeats Invoke with just the leading null, mirroring the pairing used in the binary
            // stubs.
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for this region. With two null operands, UnityEngine.Object's == returns
        /// true, though the stub never reads it.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_ThemeStyleSheet_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            // The == resolves to UnityEngine.Object's operator because of the declared local
            // types, not to anything on ThemeStyleSheet.
            _ = op1 == op2;
            
            // Same three-argument instantiation as the inequality stubs. The equality and
            // inequality stubs therefore reference identical invoker code.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality counterpart of the stub above, built from identical steps.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_ThemeStyleSheet_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            // Two nulls make != false here, the reverse of the equality stub's true.
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion
	
	    #region UnityEngine.UIElements.PanelTextSettings

        /// <summary>
        /// Region for PanelTextSettings. Its three stubs match the ThemeStyleSheet ones line for
        /// line, since all operands are UnityEngine.Object.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_PanelTextSettings_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            // The null-to-bool conversion gives false. Only its presence as a call matters to the
            // stub.
            _ = (bool)obj;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub. Changing the local types here would bind == to a different operator and
        /// change what is kept.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_PanelTextSettings_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            // Reuses StaticFunctionInvoker<Object, Object, bool>. Other type arguments would
            // reference a different generic instantiation.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for PanelTextSettings, with the same steps as every other _op_Inequality
        /// stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_PanelTextSettings_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion
	
	    #region UnityEngine.UIElements.VisualTreeAsset

        /// <summary>
        /// VisualTreeAsset region. The conversion, equality and inequality stubs follow the shared
        /// pattern.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_VisualTreeAsset_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            _ = (bool)obj;
            
            // The two-argument invoker form matches the conversion's single operand and bool
            // result.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub. Both operands are null, so == yields true without touching any asset.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_VisualTreeAsset_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub. Both operands are null, so != yields false.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_VisualTreeAsset_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion
	
	    #region UnityEngine.UIElements.VectorImage

        /// <summary>
        /// VectorImage region. The stubs touch only UnityEngine.Object members, so none of them
        /// depends on VectorImage's own API.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_VectorImage_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            _ = (bool)obj;
            
            // Same two-argument instantiation as every conversion stub in this class.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for VectorImage, same steps as above.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_VectorImage_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for VectorImage, same steps as above.
        /// </summary>
        [Preserve]
        public static void UnityEngine_UIElements_VectorImage_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion
    
        #region UnityEngine.WheelCollider

        /// <summary>
        /// WheelCollider region. It is a component type, but these stubs still work only with
        /// UnityEngine.Object locals.
        /// </summary>
        [Preserve]
        public static void UnityEngine_WheelCollider_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            // Casting a null UnityEngine.Object gives false. Nothing is created or found in a
            // scene.
            _ = (bool)obj;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub. The result of two nulls, true, is discarded.
        /// </summary>
        [Preserve]
        public static void UnityEngine_WheelCollider_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            // Builds the invoker with a null constructor argument, the same as every other stub
            // here.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub. Two nulls give false, which is discarded.
        /// </summary>
        [Preserve]
        public static void UnityEngine_WheelCollider_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion
    
        #region UnityEngine.Video.VideoClip
	
	    /// <summary>
	    /// VideoClip region, from UnityEngine.Video, following the shared stub pattern.
	    /// </summary>
	    [Preserve]
        public static void UnityEngine_Video_VideoClip_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            // Null obj means the conversion returns false. The discard drops it.
            _ = (bool)obj;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for VideoClip. It binds to UnityEngine.Object's == through the local
        /// types.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Video_VideoClip_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            // The three-argument invoker form here is identical to every other equality and
            // inequality stub.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for VideoClip.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Video_VideoClip_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion

	    #region UnityEngine.Video.VideoPlayer


	    /// <summary>
	    /// VideoPlayer region. Its stubs are identical in body to the VideoClip ones.
	    /// </summary>
	    [Preserve]
        public static void UnityEngine_Video_VideoPlayer_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            _ = (bool)obj;
            
            // Conversion invoker with one UnityEngine.Object input and a bool output.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub. Two nulls give true.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Video_VideoPlayer_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub. Two nulls give false. The region closes right after this method.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Video_VideoPlayer_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }	
        #endregion
    
        #region UnityEngine.WindZone

        /// <summary>
        /// WindZone region, again limited to UnityEngine.Object's conversion and comparison
        /// operators.
        /// </summary>
        [Preserve]
        public static void UnityEngine_WindZone_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            // Null obj makes the conversion yield false.
            _ = (bool)obj;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for WindZone.
        /// </summary>
        [Preserve]
        public static void UnityEngine_WindZone_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            // The invoker is never stored, so it goes out of scope once the two Invoke calls
            // return.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for WindZone.
        /// </summary>
        [Preserve]
        public static void UnityEngine_WindZone_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion

        #region SpriteOutline

        /// <summary>
        /// SpriteOutline region. The type lies outside the UnityEngine namespace, but the stubs
        /// still reference only UnityEngine.Object operators.
        /// </summary>
        [Preserve]
        public static void SpriteOutline_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            // Conversion of the null reference, giving false.
            _ = (bool)obj;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub. Nothing here depends on SpriteOutline members, so renaming that type
        /// leaves the body valid.
        /// </summary>
        [Preserve]
        public static void SpriteOutline_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }
        
        /// <summary>
        /// Inequality stub for SpriteOutline.
        /// </summary>
        [Preserve]
        public static void SpriteOutline_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion
     
        #region SteamManager
        
        /// <summary>
        /// Conversion stub for this region. Its extra space after void has no effect on the
        /// signature.
        /// </summary>
        [Preserve]
        public static void  SteamManager_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            // Null-to-bool conversion, false, with the result discarded.
            _ = (bool)obj;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub with the same pair of Invoke calls as elsewhere.
        /// </summary>
        [Preserve]
        public static void  SteamManager_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }


        /// <summary>
        /// Inequality stub for this region.
        /// </summary>
        [Preserve]
        public static void  SteamManager_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion
    
        #region Reporter

        /// <summary>
        /// Reporter region. The three stubs follow the shared pattern.
        /// </summary>
        [Preserve]
        public static void Reporter_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            _ = (bool)obj;
            
            // Two-argument invoker matching the conversion.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for Reporter.
        /// </summary>
        [Preserve]
        public static void Reporter_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for Reporter.
        /// </summary>
        [Preserve]
        public static void Reporter_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion
    
        #region ReporterGUI
        
        /// <summary>
        /// ReporterGUI region, with the same three operator stubs.
        /// </summary>
        [Preserve]
        public static void ReporterGUI_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            // With obj null, the conversion yields false.
            _ = (bool)obj;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for ReporterGUI.
        /// </summary>
        [Preserve]
        public static void ReporterGUI_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for ReporterGUI.
        /// </summary>
        [Preserve]
        public static void ReporterGUI_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion
    
	    #region ReporterMessageReceiver
        
	    /// <summary>
	    /// ReporterMessageReceiver region, following the shared stub pattern.
	    /// </summary>
	    [Preserve]
        public static void ReporterMessageReceiver_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            _ = (bool)obj;
            
            // Conversion invoker. Invoke is called once with obj and once without.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub. Both null operands give true.
        /// </summary>
        [Preserve]
        public static void ReporterMessageReceiver_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub. Both null operands give false.
        /// </summary>
        [Preserve]
        public static void ReporterMessageReceiver_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion
    
        #region Rotate
	    
        /// <summary>
        /// Rotate region. The stubs reference only UnityEngine.Object operators, not anything on
        /// Rotate.
        /// </summary>
        [Preserve]
        public static void Rotate_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            _ = (bool)obj;
            
            // Same two-argument instantiation as all conversion stubs.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for Rotate.
        /// </summary>
        [Preserve]
        public static void Rotate_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for Rotate.
        /// </summary>
        [Preserve]
        public static void Rotate_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion
        
        #region TestReporter

        /// <summary>
        /// TestReporter region, following the shared pattern.
        /// </summary>
        [Preserve]
        public static void TestReporter_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            _ = (bool)obj;
            
            // Conversion invoker for this region.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for TestReporter.
        /// </summary>
        [Preserve]
        public static void TestReporter_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for TestReporter.
        /// </summary>
        [Preserve]
        public static void TestReporter_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion
	
        #region SplineMesh.Spline

        /// <summary>
        /// SplineMesh.Spline region. The method name joins namespace and type with underscores,
        /// since dots cannot appear in an identifier.
        /// </summary>
        [Preserve]
        public static void SplineMesh_Spline_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            _ = (bool)obj;
            
            // Conversion invoker, <Object, bool>.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for Spline.
        /// </summary>
        [Preserve]
        public static void SplineMesh_Spline_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for Spline.
        /// </summary>
        [Preserve]
        public static void SplineMesh_Spline_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion
    
        #region SplineMesh.SplineSmoother
      
        /// <summary>
        /// SplineSmoother region, following the shared pattern.
        /// </summary>
        [Preserve]
        public static void SplineMesh_SplineSmoother_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            _ = (bool)obj;
            
            // Conversion invoker for this region.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for SplineSmoother.
        /// </summary>
        [Preserve]
        public static void SplineMesh_SplineSmoother_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for SplineSmoother.
        /// </summary>
        [Preserve]
        public static void SplineMesh_SplineSmoother_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion
    
        #region SplineMesh.ExampleContortAlong
       
        /// <summary>
        /// ExampleContortAlong region. Its conversion stub matches the others.
        /// </summary>
        [Preserve]
        public static void SplineMesh_ExampleContortAlong_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            _ = (bool)obj;
            
            // The space after the comma changes nothing. This is the same <Object, bool>
            // instantiation used elsewhere.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for ExampleContortAlong.
        /// </summary>
        [Preserve]
        public static void SplineMesh_ExampleContortAlong_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for ExampleContortAlong.
        /// </summary>
        [Preserve]
        public static void SplineMesh_ExampleContortAlong_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion
	
        #region SplineMesh.ExampleFollowSpline
        /// <summary>
        /// ExampleFollowSpline region, the last in this class, with the same three stubs.
        /// </summary>
        [Preserve]
        public static void SplineMesh_ExampleFollowSpline_op_Implicit()
        {
            UnityEngine.Object obj = null;
                
            // Null obj converts to false, and the value is dropped.
            _ = (bool)obj;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, obj);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub. Two nulls give true.
        /// </summary>
        [Preserve]
        public static void SplineMesh_ExampleFollowSpline_op_Equality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 == op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub. Two nulls give false. This is the final method in the partial class
        /// body shown here.
        /// </summary>
        [Preserve]
        public static void SplineMesh_ExampleFollowSpline_op_Inequality()
        {
            UnityEngine.Object op1 = null;
            UnityEngine.Object op2 = null;
                
            _ = op1 != op2;
            
            var invoker = new StaticFunctionInvoker<UnityEngine.Object,UnityEngine.Object,bool>(null);            
            invoker.Invoke(null, op1, op2);
            invoker.Invoke(null);
        }

        #endregion
    
    }
}
