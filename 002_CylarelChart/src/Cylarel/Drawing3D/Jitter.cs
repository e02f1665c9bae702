using System.Drawing;
#region Jitter points from D3D book

namespace Cylarel.Drawing3D
{
	// Summary:
	//     Define jittered sampling patterns
	public static class Jitter
	{
		//Summary:
		//     The max samples defined in Jitter.
		public const int MAX_SAMPLES = 66;

		//Summary:
		//     The 2 numSamples jittered points
		//     Based on Figure 11-10
		public static readonly PointF[] j2 ={new PointF(.24649f, .249999f),
													new PointF(-.24649f, -.249999f)};

		//Summary:
		//     The 3 Samples jittered samples.  
		public static readonly PointF[] j3 ={new PointF(-.373411f, -.25055f),
													new PointF(.256263f, .368119f),
													new PointF(.117148f, -.117570f)};

		//Summary:
		//     The j4 jitter samples.  
		public static readonly PointF[] j4 ={new PointF(-.208147f, .353730f),
													new PointF(.203849f, -.353780f),
													new PointF(-.292626f, -.149945f),
													new PointF(.296924f, .149994f)};

		//Summary:
		//     The j8 jitter samples.  
		public static readonly PointF[] j8 ={new PointF(-.334818f, .435331f),
													new PointF(.286438f, -.393495f),
													new PointF(.459462f, .141540f),
													new PointF(-.414498f, -.192829f),
													new PointF(-.183790f, .082102f),
													new PointF(-.079263f, -.317383f),
													new PointF(.102254f, .299133f),
													new PointF(.164216f, -.054399f)};

		//Summary:
		//     The J15 jitter sample
		public static readonly PointF[] j15 ={new PointF(.285561f, .188437f),
													new PointF(.360176f, -.065688f),
													new PointF(-.111751f, .275019f),
													new PointF(-.055918f, -.215197f),
													new PointF(-.080231f, -.470965f),
													new PointF(.138721f, .409168f),
													new PointF(.384120f, .458500f),
													new PointF(-.454968f, .134088f),
													new PointF(.179271f, -.331196f),
													new PointF(-.307049f, -.364927f),
													new PointF(.105354f, -.010099f),
													new PointF(-.154180f, .021794f),
													new PointF(-.370135f, -.116425f),
													new PointF(.451636f, -.300013f),
													new PointF(-.370610f, .387504f)};
		//Summary:
		//     The J24 jitter sample
		public static readonly PointF[] j24 ={ new PointF(.030245f, .136384f),
													new PointF(.018865f, -.348867f),
													new PointF(-.350114f, -.472309f),
													new PointF(.222181f, .149524f),
													new PointF(-.393670f, -.266873f),
													new PointF(.404568f, .230436f),
													new PointF(.098381f, .465337f),
													new PointF(.462671f, .442116f),
													new PointF(.400373f, -.212720f),
													new PointF(-.409988f, .263345f),
													new PointF(-.115878f, -.001981f),
													new PointF(.348425f, -.009237f),
													new PointF(-.464016f, .066467f),
													new PointF(-.138674f, -.468006f),
													new PointF(.144932f, -.022780f),
													new PointF(-.250195f, .150161f),
													new PointF(-.181400f, -.264219f),
													new PointF(.196097f, -.234139f),
													new PointF(-.311082f, -.078815f),
													new PointF(.268379f, .366778f),
													new PointF(-.040601f, .327109f),
													new PointF(-.234392f, .354659f),
													new PointF(-.003102f, -.154402f),
													new PointF(.297997f, -.417965f)};

		//Summary:
		//     The J66 samples from the book's webpage
		public static readonly PointF[] j66 ={new PointF(.266377f, -.218171f), 
													new PointF(-.170919f, -.429368f),
													new PointF(.047356f, -.387135f),
													new PointF(-.430063f, .363413f),
													new PointF(-.221638f, -.313768f),
													new PointF(.124758f, -.197109f),
													new PointF(-.400021f, .482195f),
													new PointF(.247882f, .152010f),
													new PointF(-.286709f, -.470214f),
													new PointF(-.426790f, .004977f),
													new PointF(-.361249f, -.104549f),
													new PointF(-.040643f, .123453f),
													new PointF(-.189296f, .438963f),
													new PointF(-.453521f, -.299889f),
													new PointF(.408216f, -.457699f),
													new PointF(.328973f, -.101914f),
													new PointF(-.055540f, -.477952f),
													new PointF(.194421f, .453510f),
													new PointF(.404051f, .224974f),
													new PointF(.310136f, .419700f),
													new PointF(-.021743f, .403898f),
													new PointF(-.466210f, .248839f),
													new PointF(.341369f, .081490f),
													new PointF(.124156f, -.016859f),
													new PointF(-.461321f, -.176661f),
													new PointF(.013210f, .234401f),
													new PointF(.174258f, -.311854f),
													new PointF(.294061f, .263364f),
													new PointF(-.114836f, .328189f),
													new PointF(.041206f, -.106205f),
													new PointF(.079227f, .345021f),
													new PointF(-.109319f, -.242380f),
													new PointF(.425005f, -.332397f),
													new PointF(.009146f, .015098f),
													new PointF(-.339084f, -.355707f),
													new PointF(-.224596f, -.189548f),
													new PointF(.083475f, .117028f),
													new PointF(.295962f, -.334699f),
													new PointF(.452998f, .025397f),
													new PointF(.206511f, -.104668f),
													new PointF(.447544f, -.096004f),
													new PointF(-.108006f, -.002471f),
													new PointF(-.380810f, .130036f),
													new PointF(-.242440f, .186934f),
													new PointF(-.200363f, .070863f),
													new PointF(-.344844f, -.230814f),
													new PointF(.408660f, .345826f),
													new PointF(-.233016f, .305203f),
													new PointF(.158475f, -.430762f),
													new PointF(.486972f, .139163f),
													new PointF(-.301610f, .009319f),
													new PointF(.282245f, -.458671f),
													new PointF(.482046f, .443890f),
													new PointF(-.121527f, .210223f),
													new PointF(-.477606f, -.424878f),
													new PointF(-.083941f, -.121440f),
													new PointF(-.345773f, .253779f),
													new PointF(.234646f, .034549f),
													new PointF(.394102f, -.210901f),
													new PointF(-.312571f, .397656f),
													new PointF(.200906f, .333293f),
													new PointF(.018703f, -.261792f),
													new PointF(-.209349f, -.065383f),
													new PointF(.076248f, .478538f),
													new PointF(-.073036f, -.355064f),
													new PointF(.145087f, .221726f)};
	}
}
#endregion
