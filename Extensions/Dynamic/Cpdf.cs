/*
 * Exposes a set of static entry points, each forwarding its PHP argument stack to the function
 * with the same name in the "php_cpdf" external module through
 * PHP.Core.Externals.InvokeFunctionDynamic, and returning whatever that call yields. No method
 * keeps state or reads its instance argument, so the methods are independent of each other and can
 * be called in any order. Any sequence the external functions expect is left to them and to the
 * caller. Every method has the same (object, PhpStack) to object signature, so a caller can bind
 * to all of them the same way.
 */
namespace PHP.Dynamic
{
	/// <summary>
	/// The class is sealed and its only constructor is private, so it cannot be instantiated or
	/// subclassed from outside. It is purely a container for static forwarding methods.
	/// </summary>
	public sealed class Cpdf
	{
		/// <summary>
		/// Kept private so that no instance is ever made; nothing in the class needs one, since
		/// every other member is static.
		/// </summary>
		private Cpdf() { }
		/// <summary>
		/// The instance parameter is part of the shared signature but is never read. The stack goes
		/// through unchanged and a null fourth argument is always passed, so argument checking and
		/// the result come entirely from the external function.
		/// </summary>
		public static object cpdf_setgray_stroke(object instance, PHP.Core.PhpStack stack)
		{
			// Both the module name and the function name are string literals. Renaming this C#
			// method does not change what it calls, and a typo in either string would only show up
			// when the external lookup runs.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_setgray_stroke", stack, null);
		}
		public static object cpdf_add_annotation(object instance, PHP.Core.PhpStack stack)
		{
			// The result is returned as a plain object with no conversion or null check, so
			// callers see exactly what InvokeFunctionDynamic produced.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_add_annotation", stack, null);
		}
		public static object cpdf_continue_text(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_continue_text", stack, null);
		}
		public static object cpdf_set_font_directories(object instance, PHP.Core.PhpStack stack)
		{
			// There is no null check on the stack here. A null stack is handed on as is, and
			// whatever happens next is decided inside the external call.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_font_directories", stack, null);
		}
		public static object cpdf_restore(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_restore", stack, null);
		}
		public static object cpdf_page_init(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_page_init", stack, null);
		}
		public static object cpdf_setrgbcolor_fill(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_setrgbcolor_fill", stack, null);
		}
		public static object cpdf_setlinejoin(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_setlinejoin", stack, null);
		}
		public static object cpdf_rect(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_rect", stack, null);
		}
		public static object cpdf_begin_text(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_begin_text", stack, null);
		}
		public static object cpdf_set_leading(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_leading", stack, null);
		}
		/// <summary>
		/// Like every method here, this returns object. A caller that needs a number must convert
		/// the value itself, because nothing in this class narrows the type.
		/// </summary>
		public static object cpdf_stringwidth(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_stringwidth", stack, null);
		}
		public static object cpdf_set_text_pos(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_text_pos", stack, null);
		}
		public static object cpdf_fill(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_fill", stack, null);
		}
		/// <summary>
		/// This and cpdf_finalize_page target two different external names. Neither forwarder calls
		/// the other, so each must be invoked on its own.
		/// </summary>
		public static object cpdf_finalize(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_finalize", stack, null);
		}
		public static object cpdf_set_keywords(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_keywords", stack, null);
		}
		public static object cpdf_output_buffer(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_output_buffer", stack, null);
		}
		/// <summary>
		/// This class records no open or closed state, so nothing at this level stops a call to
		/// cpdf_close without a prior cpdf_open, or a second call.
		/// </summary>
		public static object cpdf_close(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_close", stack, null);
		}
		public static object cpdf_set_text_matrix(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_text_matrix", stack, null);
		}
		public static object cpdf_fill_stroke(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_fill_stroke", stack, null);
		}
		public static object cpdf_scale(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_scale", stack, null);
		}
		public static object cpdf_setdash(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_setdash", stack, null);
		}
		public static object cpdf_arc(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_arc", stack, null);
		}
		public static object cpdf_set_char_spacing(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_char_spacing", stack, null);
		}
		public static object cpdf_lineto(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_lineto", stack, null);
		}
		public static object cpdf_text(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_text", stack, null);
		}
		public static object cpdf_set_text_rise(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_text_rise", stack, null);
		}
		/// <summary>
		/// Any object cpdf_open returns comes back unchanged. This class does not store it, so the
		/// caller must keep it and pass it on in later stacks if the external functions need it.
		/// </summary>
		public static object cpdf_open(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_open", stack, null);
		}
		public static object cpdf_newpath(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_newpath", stack, null);
		}
		/// <summary>
		/// The word "global" in the name does not mean this class holds any shared setting; like
		/// all the others, this method only forwards the call.
		/// </summary>
		public static object cpdf_global_set_document_limits(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_global_set_document_limits", stack, null);
		}
		public static object cpdf_show(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_show", stack, null);
		}
		public static object cpdf_stroke(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_stroke", stack, null);
		}
		public static object cpdf_set_title(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_title", stack, null);
		}
		public static object cpdf_moveto(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_moveto", stack, null);
		}
		public static object cpdf_rotate_text(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_rotate_text", stack, null);
		}
		public static object cpdf_closepath_stroke(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_closepath_stroke", stack, null);
		}
		public static object cpdf_set_word_spacing(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_word_spacing", stack, null);
		}
		/// <summary>
		/// This method and cpdf_save below differ only in the name string they forward. No file
		/// handling happens in this class.
		/// </summary>
		public static object cpdf_save_to_file(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_save_to_file", stack, null);
		}
		/// <summary>
		/// The only thing separating this from cpdf_restore is the target string; this layer does
		/// not track save and restore nesting.
		/// </summary>
		public static object cpdf_save(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_save", stack, null);
		}
		public static object cpdf_circle(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_circle", stack, null);
		}
		public static object cpdf_set_font(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_font", stack, null);
		}
		public static object cpdf_closepath_fill_stroke(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_closepath_fill_stroke", stack, null);
		}
		public static object cpdf_end_text(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_end_text", stack, null);
		}
		public static object cpdf_set_horiz_scaling(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_horiz_scaling", stack, null);
		}
		public static object cpdf_set_viewer_preferences(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_viewer_preferences", stack, null);
		}
		public static object cpdf_set_text_rendering(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_text_rendering", stack, null);
		}
		public static object cpdf_setgray(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_setgray", stack, null);
		}
		public static object cpdf_set_creator(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_creator", stack, null);
		}
		public static object cpdf_setrgbcolor_stroke(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_setrgbcolor_stroke", stack, null);
		}
		/// <summary>
		/// Arguments are neither counted nor type-checked here. A stack with too few or mismatched
		/// values reaches the external function exactly as given.
		/// </summary>
		public static object cpdf_add_outline(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_add_outline", stack, null);
		}
		public static object cpdf_setgray_fill(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_setgray_fill", stack, null);
		}
		public static object cpdf_rotate(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_rotate", stack, null);
		}
		public static object cpdf_closepath(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_closepath", stack, null);
		}
		public static object cpdf_clip(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_clip", stack, null);
		}
		/// <summary>
		/// Like the rest, this forwarder does not look at or open anything named in the stack; all
		/// such work happens behind the external call.
		/// </summary>
		public static object cpdf_import_jpeg(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_import_jpeg", stack, null);
		}
		public static object cpdf_translate(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_translate", stack, null);
		}
		/// <summary>
		/// This method and the _fill and _stroke variants are three separate external targets. None
		/// of these forwarders calls another, so each effect comes from a single external function.
		/// </summary>
		public static object cpdf_setrgbcolor(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_setrgbcolor", stack, null);
		}
		public static object cpdf_set_font_map_file(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_font_map_file", stack, null);
		}
		public static object cpdf_set_subject(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_subject", stack, null);
		}
		public static object cpdf_setmiterlimit(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_setmiterlimit", stack, null);
		}
		public static object cpdf_rmoveto(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_rmoveto", stack, null);
		}
		public static object cpdf_setlinecap(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_setlinecap", stack, null);
		}
		public static object cpdf_curveto(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_curveto", stack, null);
		}
		public static object cpdf_show_xy(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_show_xy", stack, null);
		}
		public static object cpdf_rlineto(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_rlineto", stack, null);
		}
		/// <summary>
		/// The arguments are passed on unchanged, with no encoding or validation in this layer.
		/// </summary>
		public static object cpdf_set_action_url(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_action_url", stack, null);
		}
		public static object cpdf_setflat(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_setflat", stack, null);
		}
		public static object cpdf_set_page_animation(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_page_animation", stack, null);
		}
		/// <summary>
		/// This is a separate external name from cpdf_finalize, and the two are not linked here;
		/// whether both are needed is decided outside this class.
		/// </summary>
		public static object cpdf_finalize_page(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_finalize_page", stack, null);
		}
		public static object cpdf_setlinewidth(object instance, PHP.Core.PhpStack stack)
		{
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_setlinewidth", stack, null);
		}
		/// <summary>
		/// A new forwarder follows the same pattern: a public static method with this signature
		/// whose name string matches the external function and whose module string stays
		/// "php_cpdf".
		/// </summary>
		public static object cpdf_set_current_page(object instance, PHP.Core.PhpStack stack)
		{
			// The fourth argument is null here as in every method, so no forwarder passes any
			// extra context beyond the stack.
			return PHP.Core.Externals.InvokeFunctionDynamic("php_cpdf", "cpdf_set_current_page", stack, null);
		}
	}
}
