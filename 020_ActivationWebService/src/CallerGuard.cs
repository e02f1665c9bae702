internal static class CallerGuard {
  internal static bool OnlineCheckVerified;

  internal static readonly string ExpectedOnlineCheckCaller = "l";

  internal static bool ErrorLogVerified;

  internal static readonly string ExpectedErrorLogCaller = "l();\t\u007F5f4";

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

  internal static void ThrowVerificationFailure() { throw new System.StackOverflowException(); }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void VerifyCaller(string mask) {
    if (new System.Diagnostics.StackTrace().GetFrame(2).GetMethod().Name !=
        mask)
      ThrowVerificationFailure();
  }

  [System.Runtime.CompilerServices.MethodImplAttribute(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal static void GuardOnlineCheck() {
    if (!OnlineCheckVerified) {
      VerifyCaller(ExpectedOnlineCheckCaller);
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
}
