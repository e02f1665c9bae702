/// <summary>
/// Checks at run time which method called a guard. It reads the name of the method two stack frames
/// above VerifyCaller and throws StackOverflowException when that name differs from an expected
/// one. Each Guard method pairs a static flag with an expected name: it checks until one check
/// passes, then sets its flag and skips every later check. Each EnsurePart method has no flag and
/// checks its fixed name on every call. A guard must be called directly from the method it expects,
/// and that method must not be inlined, because any extra or missing frame in between shifts which
/// method sits at frame 2.
/// </summary>
internal static class CallerGuard {
  /// <summary>
  /// Starts false and is set only after GuardOnlineCheck's first passing check, so a failed check
  /// leaves it false and the next call checks again.
  /// </summary>
  internal static bool OnlineCheckVerified;

  /// <summary>
  /// Compared verbatim with the method name at frame 2. In LicenseValidator it matches the private
  /// method l, which calls GuardOnlineCheck and carries NoInlining so that it keeps its own frame.
  /// </summary>
  internal static readonly string ExpectedOnlineCheckCaller = "l";

  /// <summary>
  /// Follows the same set-after-pass rule as OnlineCheckVerified, but for GuardErrorLog.
  /// </summary>
  internal static bool ErrorLogVerified;

  /// <summary>
  /// Matched character for character, including the tab and control characters, against a method
  /// name. Only a method carrying exactly this name passes.
  /// </summary>
  internal static readonly string ExpectedErrorLogCaller = "l();\t\u007F5f4";

  /// <summary>
  /// The Step3 to Step7 flags and names repeat the same pairing: each flag belongs to the Guard
  /// method with the same step number and is set only after that guard's check passes.
  /// </summary>
  internal static bool Step3Verified;

  internal static readonly string ExpectedStep3Caller = "l();\t\u007Fa77";

  internal static bool Step4Verified;

  internal static readonly string ExpectedStep4Caller = "l();\t\u007F7e9b62d";

  internal static bool Step5Verified;

  internal static readonly string ExpectedStep5Caller = "l();\t\u007F15fbe1";

  internal static bool Step6Verified;

  internal static readonly string ExpectedStep6Caller = "l();\t\u007F092a3b";

  internal static bool Step7Verified;

  internal static readonly string ExpectedStep7Caller = "l();\t\u007F7500b";

  /// <summary>
  /// Every failed caller check in this class ends here, leaving the guarded method by throwing a
  /// StackOverflowException built without a message.
  /// </summary>
  internal static void ThrowVerificationFailure() { throw new System.StackOverflowException(); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void VerifyCaller(string mask) {
    // Frame 0 is VerifyCaller, frame 1 is the guard that called it and frame 2 is the method that
    // called the guard. NoInlining on VerifyCaller and on each guard keeps frames 0 and 1 in
    // place. If the stack holds fewer than three frames, GetFrame returns null and the call fails
    // with NullReferenceException instead.
    if (new System.Diagnostics.StackTrace().GetFrame(2).GetMethod().Name !=
        mask)
      ThrowVerificationFailure();
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void GuardOnlineCheck() {
    // Checks only while the flag is false, so after one passing check later calls return at once
    // for as long as the static field stays set.
    if (!OnlineCheckVerified) {
      VerifyCaller(ExpectedOnlineCheckCaller);
      // Reached only when VerifyCaller returns normally. Setting the flag before the check would
      // let a wrong first caller mark the guard as passed.
      OnlineCheckVerified = true;
    }
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void GuardErrorLog() {
    if (!ErrorLogVerified) {
      VerifyCaller(ExpectedErrorLogCaller);
      ErrorLogVerified = true;
    }
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void GuardStep3() {
    // Has the same shape as GuardOnlineCheck; only the flag and the expected name differ, so each
    // step's state is independent of the others.
    if (!Step3Verified) {
      VerifyCaller(ExpectedStep3Caller);
      Step3Verified = true;
    }
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void GuardStep4() {
    if (!Step4Verified) {
      VerifyCaller(ExpectedStep4Caller);
      Step4Verified = true;
    }
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void GuardStep5() {
    if (!Step5Verified) {
      VerifyCaller(ExpectedStep5Caller);
      Step5Verified = true;
    }
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void GuardStep6() {
    if (!Step6Verified) {
      VerifyCaller(ExpectedStep6Caller);
      Step6Verified = true;
    }
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void GuardStep7() {
    if (!Step7Verified) {
      VerifyCaller(ExpectedStep7Caller);
      Step7Verified = true;
    }
  }

  // The License Manager's guards: each method of its LicensedAssemblyLoader and LicenseProcessor
  // calls its own part, which expects that method as its caller and checks on every call.

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart073() { VerifyCaller("ResolveAssembly"); }

  /// <summary>
  /// Property getters are compared by their accessor name, so the getter of a property named
  /// PayloadAssembly must be the direct caller.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart074() { VerifyCaller("get_PayloadAssembly"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart075() { VerifyCaller("FindType"); }

  /// <summary>
  /// With no flag, every call captures a new StackTrace, so each call to a guarded method pays that
  /// cost again.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart076() { VerifyCaller("LoadAssemblies"); }

  /// <summary>
  /// Renaming the expected method, or moving its call into a helper or a lambda, makes this check
  /// throw, so this literal has to change together with that method.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart078() { VerifyCaller("BuildLicenseEmail"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart079() { VerifyCaller("CreateLicenseXml"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart080() { VerifyCaller("RegisterVersion"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart081() { VerifyCaller("ValidateEncryptionSettings"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart082() { VerifyCaller("GenerateLicenseDocument"); }

  /// <summary>
  /// Only the bare method name is compared, so a same-named method in any type or any overload also
  /// passes.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart083() { VerifyCaller("GenerateVersionDocument"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart084() { VerifyCaller("EncryptPayload"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart085() { VerifyCaller("ComputeUserToken"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart086() { VerifyCaller("IsEncryptionConfigured"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart087() { VerifyCaller("EncodeWithSettings"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart088() { VerifyCaller("BuildPurchaseKey"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart089() { VerifyCaller("BuildLicenseReport"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart090() { VerifyCaller("GetLicenseTypeName"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart091() { VerifyCaller("ArchiveVersion"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart092() { VerifyCaller("GetPurchaseLicenseText"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart093() { VerifyCaller("ListLicenseMessages"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart094() { VerifyCaller("GetUnlockKeyParams"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart095() { VerifyCaller("GetPurchaseSummary"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart096() { VerifyCaller("GenerateValidationCode"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart097() { VerifyCaller("UpdatePurchaseStatus"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart098() { VerifyCaller("CreateVersionElement"); }

  /// <summary>
  /// Checks on each call, like every EnsurePart method, so repeated calls to the expected method
  /// repeat the stack walk.
  /// </summary>
  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart099() { VerifyCaller("SendLicenseEmail"); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void EnsurePart100() { VerifyCaller("GetVersionCode"); }
}
