/*
 * Holds readonly strings that the rest of the program reads by field name: resource names, name
 * markers and member names used through reflection. The static constructor fills each field by
 * passing a literal through Unscramble, and the runtime runs it once, before the first field is
 * read. Unscramble only reorders characters. It splits the text in two, rebuilds each half with
 * its even-position characters at the front and its odd-position characters from the back, then
 * interleaves the halves. Equal literals therefore give equal fields.
 */
using System.Runtime.CompilerServices;

static class StringTable
{
	/// <summary>
	/// These fields are assigned only in the static constructor below; a readonly field added here
	/// without an assignment there stays null.
	/// </summary>
	internal static readonly string ResourceNameOne, CustomValueOne, EncodedText3, CustomValueTwo, PrimaryAssemblyMarker, SecondaryAssemblyMarker, OperationTypeName, ExecuteOperationMethod, GetLifetimeServiceMethod, ToStringMethod, EqualsMethod, GetHashCodeMethod, EncodedText13, EncodedText14, EncodedText15, EncodedText16, EncodedText17, EncodedText18, EncodedText19, EncodedText20, EncodedText21, EncodedText22, EncodedText23, EncodedText24, EncodedText25, EncodedText26, EncodedText27, EncodedText28, EncodedText29, EncodedText30, EncodedText31, EncodedText32, EncodedText33, EncodedText34, EncodedText35, EncodedText36, EncodedText37, EncodedText38, EncodedText39, EncodedText40, EncodedText41, EncodedText42, EncodedText43, EncodedText44, EncodedText45, EncodedText46, EncodedText47, EncodedText48, EncodedText49, EncodedText50, EncodedText51, EncodedText52, EncodedText53, EncodedText54, EncodedText55, EncodedText56, EncodedText57, EncodedText58, EncodedText59, EncodedText60, EncodedText61, EncodedText62, EncodedText63, EncodedText64, EncodedText65, EncodedText66, EncodedText67, EncodedText68, EncodedText69, EncodedText70, EncodedText71, EncodedText72, EncodedText73, EncodedText74, EncodedText75, EncodedText76, EncodedText77, EncodedText78, EncodedText79, EncodedText80, EncodedText81, EncodedText82, EncodedText83, EncodedText84, EncodedText85, EncodedText86, EncodedText87, EncodedText88, EncodedText89, EncodedText90, EncodedText91, EncodedText92, EncodedText93, EncodedText94, EncodedText95, EncodedText96, EncodedText97, EncodedText98, EncodedText99, EncodedText100, EncodedText101, EncodedText102, EncodedText103, EncodedText104, EncodedText105, EncodedText106, EncodedText107, EncodedText108, EncodedText109, EncodedText110, EncodedText111, EncodedText112, EncodedText113, EncodedText114, EncodedText115, EncodedText116, EncodedText117, EncodedText118, EncodedText119, EncodedText120, EncodedText121, EncodedText122, EncodedText123, EncodedText124, EncodedText125, EncodedText126, EncodedText127, EncodedText128, EncodedText129, EncodedText130, EncodedText131, EncodedText132, EncodedText133, EncodedText134, EncodedText135, EncodedText136, EncodedText137, EncodedText138, EncodedText139, EncodedText140, EncodedText141, EncodedText142, EncodedText143, EncodedText144, EncodedText145, EncodedText146, EncodedText147, EncodedText148, EncodedText149, EncodedText150, EncodedText151, EncodedText152, EncodedText153, EncodedText154, EncodedText155, EncodedText156, EncodedText157, EncodedText158, EncodedText159, EncodedText160, EncodedText161, EncodedText162, EncodedText163, EncodedText164, EncodedText165, EncodedText166, EncodedText167, EncodedText168, EncodedText169, EncodedText170, EncodedText171, EncodedText172, EncodedText173, EncodedText174, EncodedText175, EncodedText176, EncodedText177;

	/// <summary>
	/// Assignments run top to bottom on first access to any StringTable member. If one threw, the
	/// runtime would raise TypeInitializationException on that and every later access, so
	/// AssemblyLoader and DomainProcessor could read no entry.
	/// </summary>
	static StringTable()
	{
		// AssemblyLoader passes this value to ResourceLoader.GetResourceStream as the name of the
		// first embedded resource it loads.
		ResourceNameOne = Unscramble("MsbalaO.enaiomireppsrot");
		// AssemblyLoader uses this as the License.GetCustomValue key when loading supportAssembly;
		// CustomValueTwo is built from the same literal and so holds the same string.
		CustomValueOne = Unscramble("CyyKtrepo");
		EncodedText3 = Unscramble("");
		CustomValueTwo = Unscramble("CyyKtrepo");
		// ResolveAssembly looks for this text inside a requested assembly name and answers with
		// supportAssembly; the next marker selects mainAssembly.
		PrimaryAssemblyMarker = Unscramble("MeniooWsnoalcb.Miwd");
		SecondaryAssemblyMarker = Unscramble("MnnioaLecOngiasco.tireps.n");
		// DomainProcessor's static constructor hands this full type name to
		// AssemblyLoader.FindType.
		OperationTypeName = Unscramble("MonsocLrcnnaiog.Oneiaarcs.eioePsinm.Dpsrot");
		// This and the four entries after it are the member names DomainProcessor passes to
		// Type.InvokeMember.
		ExecuteOperationMethod = Unscramble("EoeturepxncitaOe");
		GetLifetimeServiceMethod = Unscramble("GctvieeeieeLifrtSm");
		ToStringMethod = Unscramble("TnSrogti");
		EqualsMethod = Unscramble("Eluqsa");
		GetHashCodeMethod = Unscramble("GetoahedHCs");
		EncodedText13 = Unscramble("MrnsoeLocPnsiegiO.enaiaocs.cireesnnc.Lpsrot");
		EncodedText14 = Unscramble("CyeotlEardaBeim");
		EncodedText15 = Unscramble("CaeatlEartaDeiM");
		EncodedText16 = Unscramble("CeeutaSgrrateni");
		EncodedText17 = Unscramble("DeciytelrFp");
		EncodedText18 = Unscramble("DsceyiteernpcL");
		EncodedText19 = Unscramble("DsceyiteernpcL");
		EncodedText20 = Unscramble("DgciyttenrrpS");
		EncodedText21 = Unscramble("ErcwdsPndooesa");
		EncodedText22 = Unscramble("EeciytnlrFp");
		EncodedText23 = Unscramble("");
		EncodedText24 = Unscramble("GynKrottAvteeenaieaci");
		EncodedText25 = Unscramble("GynKrottAvteeenaieaci");
		EncodedText26 = Unscramble("GynKrttyCeeeoaper");
		EncodedText27 = Unscramble("");
		EncodedText28 = Unscramble("GynKrctlUeeekaoen");
		EncodedText29 = Unscramble("GendrutyUKlcelenaBeenko");
		EncodedText30 = Unscramble("");
		EncodedText31 = Unscramble("");
		EncodedText32 = Unscramble("PredaveriyeKsrepiroLPcene");
		EncodedText33 = Unscramble("");
		EncodedText34 = Unscramble("RyAKomSeTlX");
		EncodedText35 = Unscramble("");
		EncodedText36 = Unscramble("SlnaEeidM");
		EncodedText37 = Unscramble("TnSrogti");
		EncodedText38 = Unscramble("Eluqsa");
		EncodedText39 = Unscramble("GetoahedHCs");
		EncodedText40 = Unscramble("MenlorLncCnoitgrOpe.aniarcl.oiteosnni.aperOtso");
		EncodedText41 = Unscramble("IdCwsloAVelseuotlmsau");
		EncodedText42 = Unscramble("IeRomlteSirsdewoleAecv");
		EncodedText43 = Unscramble("CseikihtcmL");
		EncodedText44 = Unscramble("CseikihtcmL");
		EncodedText45 = Unscramble("GstiietLm");
		EncodedText46 = Unscramble("IeLoclntemosdiwelsAFar");
		EncodedText47 = Unscramble("TnSrogti");
		EncodedText48 = Unscramble("Eluqsa");
		EncodedText49 = Unscramble("GetoahedHCs");
		EncodedText50 = Unscramble("MsnnotLecPnLi.gnOieaagci.tiSeKsIns.optr");
		EncodedText51 = Unscramble("BesaCrnnaameNoeti");
		EncodedText52 = Unscramble("BesaCrnnaameNoeti");
		EncodedText53 = Unscramble("BkpesCEoptrycahsnxiia");
		EncodedText54 = Unscramble("BkpesCEoptrycahsnxiia");
		EncodedText55 = Unscramble("BepdsbSEgoaeuydadseimnrtFr");
		EncodedText56 = Unscramble("BepdsbSEgoaeuydadseimnrtFr");
		EncodedText57 = Unscramble("DeLnacLosoedi");
		EncodedText58 = Unscramble("DeLnacLosoedi");
		EncodedText59 = Unscramble("ElbOdemyendd");
		EncodedText60 = Unscramble("ElbOdemyendd");
		EncodedText61 = Unscramble("MrxboutsieaeCmnNarn");
		EncodedText62 = Unscramble("MrxboutsieaeCmnNarn");
		EncodedText63 = Unscramble("UretayhKnseMocSiee");
		EncodedText64 = Unscramble("UretayhKnseMocSiee");
		EncodedText65 = Unscramble("");
		EncodedText66 = Unscramble("");
		EncodedText67 = Unscramble("TnSrogti");
		EncodedText68 = Unscramble("Eluqsa");
		EncodedText69 = Unscramble("GetoahedHCs");
		EncodedText70 = Unscramble("MrnsoeLocPnnisg.Oneiaaocs.cirecsynA.sport");
		EncodedText71 = Unscramble("EoeturepxncitaOe");
		EncodedText72 = Unscramble("TnSrogti");
		EncodedText73 = Unscramble("Eluqsa");
		EncodedText74 = Unscramble("GetoahedHCs");
		EncodedText75 = Unscramble("MmnroPLecknoing.Oneiaasca.aiyeKscnl.Upsrot");
		EncodedText76 = Unscramble("CIseouDtrm");
		EncodedText77 = Unscramble("CIseouDtrm");
		EncodedText78 = Unscramble("ElaRuotveluani");
		EncodedText79 = Unscramble("ElaRuotveluani");
		EncodedText80 = Unscramble("EealuVtloRvulaaeiun");
		EncodedText81 = Unscramble("EealuVtloRvulaaeiun");
		EncodedText82 = Unscramble("IoEtausnvila");
		EncodedText83 = Unscramble("IoEtausnvila");
		EncodedText84 = Unscramble("IdVlsia");
		EncodedText85 = Unscramble("IdVlsia");
		EncodedText86 = Unscramble("LDceniIes");
		EncodedText87 = Unscramble("LDceniIes");
		EncodedText88 = Unscramble("");
		EncodedText89 = Unscramble("");
		EncodedText90 = Unscramble("");
		EncodedText91 = Unscramble("");
		EncodedText92 = Unscramble("StbDcoituesarnpi");
		EncodedText93 = Unscramble("StbDcoituesarnpi");
		EncodedText94 = Unscramble("SybDcoitussarnpi");
		EncodedText95 = Unscramble("SybDcoitussarnpi");
		EncodedText96 = Unscramble("UteDsara");
		EncodedText97 = Unscramble("UteDsara");
		EncodedText98 = Unscramble("TnSrogti");
		EncodedText99 = Unscramble("Eluqsa");
		EncodedText100 = Unscramble("GetoahedHCs");
		EncodedText101 = Unscramble("HSTT:P");
		EncodedText102 = Unscramble("hxts:./cwv.eancisafiwcr/.cov/ecniiatmpa/ewiwrmSnootovttaAeecimrAStovt");
		EncodedText103 = Unscramble("AntivatioaKycoitadilnVe");
		EncodedText104 = Unscramble("AntivatioaKycoitadilnVe");
		EncodedText105 = Unscramble("Encipx:eot");
		EncodedText106 = Unscramble("McnloeLnccnLigaic..sieeis.n");
		EncodedText107 = Unscramble("Pxr.mrtatatese");
		EncodedText108 = Unscramble("Pxr.mrtatatese");
		EncodedText109 = Unscramble("AntivatioaKycoitadilnVe");
		EncodedText110 = Unscramble("EeciytnlrFp");
		EncodedText111 = Unscramble("");
		EncodedText112 = Unscramble("LAaRoSd");
		// Unscramble returns one- and two-character inputs unchanged, so short entries like this
		// keep their literal value.
		EncodedText113 = Unscramble("\n");
		EncodedText114 = Unscramble("\n");
		EncodedText115 = Unscramble("FrlhPibieesul");
		EncodedText116 = Unscramble("CensoleuorshliPb");
		EncodedText117 = Unscramble("-");
		EncodedText118 = Unscramble("ll");
		EncodedText119 = Unscramble("ld");
		EncodedText120 = Unscramble("w");
		EncodedText121 = Unscramble("e");
		EncodedText122 = Unscramble(" ");
		EncodedText123 = Unscramble(" ");
		EncodedText124 = Unscramble("ll");
		EncodedText125 = Unscramble("MrnwofSaeca to");
		EncodedText126 = Unscramble("MgnionLcancs.ei");
		EncodedText127 = Unscramble("ld");
		EncodedText128 = Unscramble("Lgos");
		EncodedText129 = Unscramble("Lgos");
		EncodedText130 = Unscramble("Egclyrtnor.po");
		EncodedText131 = Unscramble("FrlhPibieesul");
		EncodedText132 = Unscramble("CensoleuorshliPb");
		EncodedText133 = Unscramble("ReaiPtoeeldFrcj");
		EncodedText134 = Unscramble("w");
		EncodedText135 = Unscramble("yse");
		EncodedText136 = Unscramble("e");
		EncodedText137 = Unscramble("yse");
		EncodedText138 = Unscramble("");
		EncodedText139 = Unscramble("");
		EncodedText140 = Unscramble("CeeptrLdaAerrapeaoWdnr");
		EncodedText141 = Unscramble("CseetcLSaersaceuord");
		EncodedText142 = Unscramble("CeeitFLeardaleaord");
		EncodedText143 = Unscramble("CeeptrLdaAerrapeaoWdnr");
		EncodedText144 = Unscramble("v.20");
		EncodedText145 = Unscramble("v.20");
		EncodedText146 = Unscramble("v.35");
		EncodedText147 = Unscramble("v.40");
		EncodedText148 = Unscramble("PoetayecoEeornpirpCrdnFr");
		EncodedText149 = Unscramble("CeeitFLeardaleaord");
		EncodedText150 = Unscramble("CseetcLSaersaceuord");
		EncodedText151 = Unscramble("");
		EncodedText152 = Unscramble("PoetayecoEeornpirpCrdnFr");
		EncodedText153 = Unscramble("LlaFOaiioedirlgn");
		EncodedText154 = Unscramble("MrntomErcpyrtasce enarap o");
		EncodedText155 = Unscramble("M]nnoiLpc[n>icgjErc yotprrene <caasco.tioe stne.onprrptoy.cxe omn");
		EncodedText156 = Unscramble("ostop:in");
		EncodedText157 = Unscramble("");
		EncodedText158 = Unscramble("-rdd<oo l> ellgf");
		EncodedText159 = Unscramble("-d myosrnp>e- ildocstnsiwperhnr fle.<eer|foe   bndiuahe  ohttyec eie");
		EncodedText160 = Unscramble("");
		EncodedText161 = Unscramble("MenaosLMcsnciugsERcrytascg.siee.senr.oner.po");
		EncodedText162 = Unscramble("CeeitFLeardaleaord");
		EncodedText163 = Unscramble("CseetcLSaersaceuord");
		EncodedText164 = Unscramble("");
		EncodedText165 = Unscramble("");
		EncodedText166 = Unscramble("");
		EncodedText167 = Unscramble("EgrLrTrtroooWei");
		EncodedText168 = Unscramble("Encipxoet");
		EncodedText169 = Unscramble("LoatReAxondiSpEc");
		EncodedText170 = Unscramble("LogrordorFrlEe");
		EncodedText171 = Unscramble("OdewaliAnoperotlotN");
		EncodedText172 = Unscramble("VrlrdEtoaoirani");
		EncodedText173 = Unscramble("IILegsnodg");
		EncodedText174 = Unscramble("");
		EncodedText175 = Unscramble("UmeNsera");
		EncodedText176 = Unscramble("Dnsirpeocti");
		EncodedText177 = Unscramble("DrteSiraiaUecv");
	}

	/// <summary>
	/// NoInlining keeps the JIT from folding this method into the static constructor, so it stays a
	/// separate call. The output has the input's length and characters, only in a new order.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	static string Unscramble(string text)
	{
		// An empty input skips all the work below and returns string.Empty.
		if (text != string.Empty)
		{
			// The first half takes the extra character on odd lengths: length 7 gives 3 + 1 = 4,
			// length 6 gives 3 + 0 = 3.
			int half = ((text.Length / 2) + (text.Length % 2));
			// Traced example: "abcdefg" splits into firstHalf "abcd" and secondHalf "efg".
			string firstHalf = text.Substring(0, half);
			string secondHalf = text.Substring(half);
			// Capacity equals the input length, which is exactly the output length.
			System.Text.StringBuilder builder = new System.Text.StringBuilder(text.Length);
			// Each array is filled by the loop for its half, with every slot written exactly once.
			char[] firstChars = new char[firstHalf.Length];
			char[] secondChars = new char[secondHalf.Length];
			// An odd-length half has a character with no partner at its last step.
			bool isEven = (firstHalf.Length % 2 == 0);
			// Even-position characters fill the array from the front and the characters after them
			// fill it from the back: "abcd" becomes "acdb", and "abcde" becomes "acedb".
			for (int index = 0; index < firstHalf.Length; index += 2)
			{
				firstChars[index / 2] = firstHalf[index];
				// On the last step of an odd-length half, index + 1 is past the end, so the back
				// write is skipped; the front write at that step already fills the middle slot, as
				// the e in "abcde" shows.
				if (!(index >= firstHalf.Length - 1 && !isEven)) firstChars[firstHalf.Length - (index / 2) - 1] = firstHalf[index+1];
			}
			// The second half follows the same rule: "efg" becomes "egf".
			isEven = (secondHalf.Length % 2 == 0);
			for (int index = 0; index < secondHalf.Length; index += 2)
			{
				secondChars[index / 2] = secondHalf[index];
				// Guards the same out-of-range index + 1 as in the first loop.
				if (!(index >= secondHalf.Length - 1 && !isEven)) secondChars[secondHalf.Length - (index / 2) - 1] = secondHalf[index+1];
			}
			// Now true only when the input length is even, since the first half is at most one
			// character longer.
			isEven = (firstHalf.Length == secondHalf.Length);
			// Interleaves the halves: "acdb" and "egf" give a, e, c, g, d, f, then b alone, so
			// "abcdefg" returns "aecgdfb".
			for (int index = 0; index < firstHalf.Length; index++)
			{
				builder.Append(firstChars[index]);
				// When the input length is odd, the last first-half character has no partner, and
				// reading secondChars there would go out of range.
				if (!(index >= firstHalf.Length - 1 && !isEven)) builder.Append(secondChars[index]);
			}
			// Inputs of length 1 or 2 come back unchanged, because each half then holds one
			// character at most and the interleave restores the original order.
			return builder.ToString();
		}
		return string.Empty;
	}
}
