/*
 * Declares an internal parameterless callback with no return value.
 */
namespace NoArgsCallbacks {
	internal delegate void NoArgsHandler();
}
