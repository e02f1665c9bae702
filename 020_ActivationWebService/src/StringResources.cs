/// <summary>
/// Holds text values that are kept in the source with their characters rearranged, and restores
/// each one through Decode in the static constructor, which runs once before any field is first
/// read. ActivationClientFactory reads TransportSchemePrefix to pick the binding's security mode,
/// and LicenseValidator reads the service address, the error labels and the message format. Decode
/// is a fixed permutation of characters, so equal literals always give equal values and every
/// result keeps its literal's length.
/// </summary>
internal static class StringResources {
  internal static readonly string TransportSchemePrefix;

  internal static readonly string EmptyText;

  internal static readonly string ActivationServiceUrl;

  internal static readonly string OnlineValidationErrorLabel;

  internal static readonly string OnlineValidationExceptionLabel;
  internal static readonly string ErrorMessageFormat;

  internal static readonly string SpareText01;

  internal static readonly string SpareText02;

  internal static readonly string SpareText03;

  internal static readonly string SpareText04;

  internal static readonly string SpareText05;

  internal static readonly string SpareText06;

  internal static readonly string SpareText07;

  internal static readonly string SpareText08;

  internal static readonly string SpareText09;

  internal static readonly string SpareText10;

  internal static readonly string SpareText11;

  internal static readonly string SpareText12;

  internal static readonly string SpareText13;

  internal static readonly string SpareText14;

  internal static readonly string SpareText15;

  internal static readonly string SpareText16;

  internal static readonly string SpareText17;

  internal static readonly string SpareText18;

  internal static readonly string SpareText19;

  internal static readonly string SpareText20;

  internal static readonly string SpareText21;

  internal static readonly string SpareText22;

  internal static readonly string SpareText23;

  internal static readonly string SpareText24;

  internal static readonly string SpareText25;

  internal static readonly string SpareText26;

  internal static readonly string SpareText27;

  internal static readonly string SpareText28;

  internal static readonly string SpareText29;

  internal static readonly string SpareText30;

  internal static readonly string SpareText31;

  internal static readonly string SpareText32;

  internal static readonly string SpareText33;

  internal static readonly string SpareText34;

  internal static readonly string SpareText35;

  internal static readonly string SpareText36;

  internal static readonly string SpareText37;

  internal static readonly string SpareText38;

  internal static readonly string SpareText39;

  internal static readonly string SpareText40;

  internal static readonly string SpareText41;

  internal static readonly string SpareText42;

  internal static readonly string SpareText43;

  internal static readonly string SpareText44;

  internal static readonly string SpareText45;

  internal static readonly string SpareText46;

  internal static readonly string SpareText47;

  internal static readonly string SpareText48;

  internal static readonly string SpareText49;

  internal static readonly string SpareText50;

  internal static readonly string SpareText51;

  internal static readonly string SpareText52;
  internal static int DecodeCounter;
  static StringResources() {
    // ActivationClientFactory compares this with an upper-cased address, so the restored text must
    // itself be upper case for any match.
    TransportSchemePrefix = Decode("HSTT:P");
    // Decode returns string.Empty for an empty literal without running its loops.
    EmptyText = Decode("");
    ActivationServiceUrl = Decode("hxts:./cwv.eancisafiwcr/.cov/ecniiatmpa/ewiwrmSnootovttaAeecimrAStovt");
    // Both labels come from the same literal, so they hold the same text.
    OnlineValidationErrorLabel = Decode("AntivatioaKycoitadilnVe");
    OnlineValidationExceptionLabel = Decode("AntivatioaKycoitadilnVe");
    // LicenseValidator passes this to string.Format with one argument, so any placeholder in it
    // can only use index 0.
    ErrorMessageFormat = Decode("Encipx:eot");
    SpareText01 = Decode("-");
    SpareText02 = Decode("o");
    SpareText03 = Decode("s");
    SpareText04 = Decode("p");
    SpareText05 = Decode("c");
    SpareText06 = Decode(" ");
    SpareText07 = Decode(" ");
    SpareText08 = Decode("^\"");
    SpareText09 = Decode("\"$");
    SpareText10 = Decode("o");
    SpareText11 = Decode("s");
    SpareText12 = Decode("y");
    SpareText13 = Decode("hsa");
    SpareText14 = Decode(".jormop");
    SpareText15 = Decode("c");
    SpareText16 = Decode("Depcneeseidn");
    SpareText17 = Decode("Alsmsyeb");
    // SpareText18, 24, 39 and 40 share one literal and therefore one value, as do SpareText20, 42
    // and 43, and SpareText37 and 41.
    SpareText18 = Decode("FmlNieea");
    SpareText19 = Decode("Oututp");
    SpareText20 = Decode("OttPuuhpat");
    SpareText21 = Decode("SlgFieni");
    SpareText22 = Decode("c");
    SpareText23 = Decode("IpWAnrotsspiedowS");
    SpareText24 = Decode("FmlNieea");
    SpareText25 = Decode(".xee");
    SpareText26 = Decode("Edalneb");
    SpareText27 = Decode(", ");
    SpareText28 = Decode("Nmae");
    SpareText29 = Decode("ise");
    SpareText30 = Decode("hvae");
    SpareText31 = Decode("EgrsrereoaMs");
    SpareText32 = Decode("Ydul vitensi rot chu ba.co.rilac n'esf rotaesMfnOo");
    SpareText33 = Decode("Tlemashb es");
    SpareText34 = Decode(" ");
    SpareText35 = Decode(" ");
    SpareText36 = Decode(" yelnfosfcsua eb.el ubsuecctsd");
    SpareText37 = Decode("$1");
    SpareText38 = Decode("$3");
    SpareText39 = Decode("FmlNieea");
    SpareText40 = Decode("FmlNieea");
    SpareText41 = Decode("$1");
    SpareText42 = Decode("OttPuuhpat");
    SpareText43 = Decode("OttPuuhpat");
    SpareText44 = Decode("MsneoeOafas aoarCt mbrupcrt");
    SpareText45 = Decode("M]nnoiOpf[s>alom.soas lx.asco.tbou cytbreCsn<oeee");
    SpareText46 = Decode("M]nnoiOpf[s>acoj.ro sola.sxf omonasco.tbou ctteroCpnroteceueb< ac");
    SpareText47 = Decode("ostop:in");
    SpareText48 = Decode("-r doot uo><eulpft");
    SpareText49 = Decode("-> lkfyse<ie ");
    SpareText50 = Decode("-> icncg<fo");
    SpareText51 = Decode("^$.+[/\\\\][1)1()+]\\\\/^{(,}");
    SpareText52 = Decode("^).][\\\\^]}1,1{)/[\\\\(/+($++\\//\\{[,1}1(]^\\\\[])");
    // Each Decode call adds 4, so after the 58 calls above the counter holds 232, and this line
    // then sets it to 4.
    DecodeCounter = 4;
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  private static string Decode(string encoded) {
    // Runs on every call, including calls with empty input.
    DecodeCounter += 4;
    // A null argument passes this test and throws at Length, which inside the static constructor
    // surfaces as TypeInitializationException.
    if (encoded != string.Empty) {
      // halfLenght rounds up, so part1 takes the extra character when the length is odd: a length
      // of 7 gives halves of 4 and 3.
      int halfLenght = encoded.Length / 2 + encoded.Length % 2;
      string part1 = encoded.Substring(0, halfLenght);
      string part2 = encoded.Substring(halfLenght);
      var sb = new System.Text.StringBuilder(encoded.Length);
      char[] temp1 = new char[part1.Length];
      char[] temp2 = new char[part2.Length];
      bool isEven = part1.Length % 2 == 0;
      // Characters at even positions of part1 fill temp1 from the front, and those at odd
      // positions fill it from the back, so "abcd" becomes "acdb".
      for (int i = 0; i < part1.Length; i += 2) {
        temp1[i / 2] = part1[i];
        // For an odd length the last pass has no i + 1 character, so the back write is skipped and
        // "abc" gives "acb".
        if (!(i >= part1.Length - 1 && !isEven)) temp1[part1.Length - i / 2 - 1] = part1[i + 1];
      }
      // part2 is rearranged in the same way, using its own parity.
      isEven = part2.Length % 2 == 0;
      for (int i = 0; i < part2.Length; i += 2) {
        temp2[i / 2] = part2[i];
        if (!(i >= part2.Length - 1 && !isEven)) temp2[part2.Length - i / 2 - 1] = part2[i + 1];
      }
      // The lengths differ only for odd-length input, where part2 is one character shorter.
      isEven = part1.Length == part2.Length;
      // Interleaves the two arrays one character from each in turn: for "abcdefgh", temp1 "acdb"
      // and temp2 "eghf" yield "aecgdhbf".
      for (int i = 0; i < part1.Length; ++i) {
        sb.Append(temp1[i]);
        // Skips the absent part2 character on the last pass when the lengths differ, so a
        // one-character input comes back unchanged.
        if (!(i >= part1.Length - 1 && !isEven)) sb.Append(temp2[i]);
      }
      return sb.ToString();
    } else
      return string.Empty;
  }
}
