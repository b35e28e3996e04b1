/// <summary>
/// Easing curve kinds in in, out and in-out variants for each family, plus linear and spring;
/// values follow declaration order from zero.
/// </summary>
public enum eEaseType
{
	//-------------------------
	//Basic Types

	InQuad,
	OutQuad,
	InOutQuad,

	InCubic,
	OutCubic,
	InOutCubic,

	InQuart,
	OutQuart,
	InOutQuart,

	InQuint,
	OutQuint,
	InOutQuint,

	InSine,
	OutSine,
	InOutSine,

	InExpo,
	OutExpo,
	InOutExpo,

	InCirc,
	OutCirc,
	InOutCirc,
		
	linear,
	spring,

	InBounce,
	OutBounce,
	InOutBounce,

	InBack,
	OutBack,
	InOutBack,

	InElastic,
	OutElastic,
	InOutElastic,
}
