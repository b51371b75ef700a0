/*
 * Parameterless delegate that creates a new LitJson IJsonWrapper on each call.
 */
using LitJson;

namespace ZBLitJson
{
	public delegate IJsonWrapper WrapperFactory();
}
