/*
 * Runs a command-line encryption step. The arguments are split into a project file path and named
 * options, and file and console logging are set up. Then, when the license key provider allows
 * processing, the project's encryption settings are read and either an assembly or source code is
 * encrypted. Main builds the logger before the exception messenger that wraps it, and that static
 * messenger is then shared by every helper below. Heavy work runs as DomainProcessor operations
 * named by StringTable entries, and remote checks and text encryption go through
 * LicenseServiceProxy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Cylarel.Licensing;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.Encryptor.Resources;
using Cylarel.Licensing.Operations;
using Cylarel.Licensing.Validation;
using Cylarel.Logger;

internal class EncryptionCommand
{
    public const string FILE_PUBLISHER = "FilePublisher";
    public const string CONSOLE_PUBLISHER = "ConsolePublisher";

    /// <summary>
    /// Both are set once in Main and read by the static helpers; messenger stays null until the
    /// logging phase succeeds, which is why Main's last catch checks it before use.
    /// </summary>
    private static SimpleLogger logger;
    private static ExceptionMessenger messenger;

    private static int Main(string[] args)
    {
        // With no arguments at all, usage is printed and the exit code is 1; every failure path in
        // Main returns 1, and only a completed run returns 0.
        if (args.Length < 1)
        {
            ShowUsage();
            return 1;
        }

        string projectFile = string.Empty;
        bool readingProjectFile = true;
        Dictionary<string, string> options = new Dictionary<string, string>();

        try
        {
            string currentOption = string.Empty;
            for (int i = 0; i < args.Length; i++)
            {
                // An argument with the StringTable switch prefix ends project-file collection for
                // good, so later plain words go to the current option. Only four lower-cased names
                // are accepted; an unknown name throws, and so does a repeated switch because
                // Dictionary.Add rejects duplicate keys. Both cases land in the catch below, which
                // shows usage.
                if (args[i].StartsWith(StringTable.EncodedText117))
                {
                    readingProjectFile = false;
                    string option = args[i].Substring(1).ToLower();
                    if (option == StringTable.EncodedText118 || option == StringTable.EncodedText119 ||
                        option == StringTable.EncodedText120 || option == StringTable.EncodedText121)
                    {
                        currentOption = option;
                        // A switch starts with an empty value, and GetArgument callers treat empty
                        // the same as absent, so a switch given without words has no effect.
                        options.Add(currentOption, "");
                        continue;
                    }
                    throw new ArgumentException(option);
                }

                if (readingProjectFile)
                {
                    // Words before the first switch are joined with a StringTable separator; for
                    // two such words the path becomes first + separator + second.
                    projectFile = projectFile + (string.IsNullOrEmpty(projectFile) ? "" : StringTable.EncodedText122) + args[i];
                }
                else
                {
                    options[currentOption] = options[currentOption] + (string.IsNullOrEmpty(options[currentOption]) ? "" : StringTable.EncodedText123) + args[i];
                }
            }
        }
        catch
        {
            ShowUsage();
            return 1;
        }

        try
        {
            DefaultFormatter formatter = new DefaultFormatter(Messages.ResourceManager);
            // The level defaults to Info; a value Enum.Parse rejects is printed and ignored, so
            // logging still starts at Info instead of aborting.
            string logLevelText = GetArgument(StringTable.EncodedText124, options);
            LogLevel logLevel = LogLevel.Info;
            if (!string.IsNullOrEmpty(logLevelText))
            {
                try
                {
                    logLevel = (LogLevel)Enum.Parse(typeof(LogLevel), logLevelText);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }

            string commonFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), StringTable.EncodedText125);
            string defaultLogFolder = Path.Combine(commonFolder, StringTable.EncodedText126);
            string logFolder = GetArgument(StringTable.EncodedText127, options);
            // With no log folder option, a StringTable subfolder under the rooted empty path is
            // used; with one, the rooted option value is used as is.
            string rootedLogFolder = Utilities.GetRootedPath(logFolder, projectFile);
            logFolder = string.IsNullOrEmpty(logFolder) ? Path.Combine(rootedLogFolder, StringTable.EncodedText128) : rootedLogFolder;
            // A missing or empty folder only produces a console message and a switch to the
            // subfolder under the common documents default, not a failure.
            if (string.IsNullOrEmpty(logFolder) || !Directory.Exists(logFolder))
            {
                string message = string.Format(Messages.ValidationMessage, logFolder);
                Console.WriteLine(message);
                logFolder = Path.Combine(defaultLogFolder, StringTable.EncodedText129);
            }

            FilePublisher filePublisher = new FilePublisher(logFolder, StringTable.EncodedText130, formatter, logLevel);
            ConsolePublisher consolePublisher = new ConsolePublisher(formatter, logLevel, PublishMode.Immediate);
            logger = new SimpleLogger();
            logger.RegisterPublisher(StringTable.EncodedText131, filePublisher);
            logger.RegisterPublisher(StringTable.EncodedText132, consolePublisher);
        }
        catch (Exception ex)
        {
            string message = string.Format(Messages.LogWriteFailureMessage, ex.Message);
            Console.WriteLine(message);
            return 1;
        }

        string operation = string.Empty;
        try
        {
            messenger = new ExceptionMessenger(logger);
            LicenseKeyProvider keyProvider = new LicenseKeyProvider(messenger);
            // When the key provider refuses processing, only the activation message is shown and
            // Main still returns 0.
            if (keyProvider.CanProcess)
            {
                operation = StringTable.EncodedText133;
                EncryptionSettings settings = new EncryptionSettings();
                // The project path is rooted against the current directory here, before
                // EncryptAssembly or EncryptSourceCode change that directory; moving this later
                // would resolve relative paths against the target file's folder.
                settings.ProjectFile = Path.IsPathRooted(projectFile) ? projectFile : Path.Combine(Environment.CurrentDirectory, projectFile);
                settings.Read();

                // GetArgument never returns null, so ToLower cannot fail; the project's loader
                // setting is overridden only when the option is given.
                string createLoaderText = GetArgument(StringTable.EncodedText134, options).ToLower();
                if (!string.IsNullOrEmpty(createLoaderText))
                {
                    settings.CreateLoaderAndWrapper = createLoaderText == StringTable.EncodedText135 || createLoaderText == bool.TrueString;
                }

                bool checkEncryption = true;
                // Encryption checking defaults to on; when the option is given, any value other
                // than the two accepted texts turns it off.
                string checkEncryptionText = GetArgument(StringTable.EncodedText136, options).ToLower();
                if (!string.IsNullOrEmpty(checkEncryptionText))
                {
                    checkEncryption = checkEncryptionText == StringTable.EncodedText137 || checkEncryptionText == bool.TrueString;
                }

                LicenseServiceProxy serviceProxy = new LicenseServiceProxy(keyProvider.License, messenger);
                // Encryption types other than these two fall through silently and the run ends
                // with 0.
                switch (settings.EncryptionType)
                {
                    case EncryptionType.Assembly:
                        EncryptAssembly(settings, checkEncryption, serviceProxy);
                        break;
                    case EncryptionType.SourceCode:
                        EncryptSourceCode(settings, checkEncryption, serviceProxy);
                        break;
                }
            }
            else
            {
                messenger.Message(Messages.ActivationMessage);
            }
        }
        catch (Exception ex)
        {
            if (messenger != null)
            {
                messenger.HandleException(operation, ex);
            }
            else
            {
                string message = string.Format(Messages.LogWriteFailureMessage, ex.Message);
                Console.WriteLine(message);
            }
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// The readiness check only reports its outcome and never stops the run. Without
    /// CreateLoaderAndWrapper nothing further happens. Otherwise the operation runs with the
    /// settings, success is reported and the method returns, and on failure a message is shown and
    /// any captured exception is passed to the messenger.
    /// </summary>
    private static void EncryptAssembly(EncryptionSettings settings, bool checkEncryption, LicenseServiceProxy serviceProxy)
    {
        if (checkEncryption)
        {
            if (serviceProxy.IsEncryptionReady(settings))
            {
                messenger.Message(StringTable.EncodedText138, new object[] { Utilities.GetRootedPath(settings.FileToEncrypt, settings.ProjectFile) });
            }
            else
            {
                messenger.Message(StringTable.EncodedText139, new object[] { Utilities.GetRootedPath(settings.FileToEncrypt, settings.ProjectFile) });
            }
        }

        if (settings.CreateLoaderAndWrapper)
        {
            // The process-wide current directory becomes the target file's folder so the operation
            // resolves relative paths there; the change is not undone.
            Environment.CurrentDirectory = Path.GetDirectoryName(Utilities.GetRootedPath(settings.FileToEncrypt, settings.ProjectFile));
            DomainProcessor processor = new DomainProcessor();
            OperationProcessingResult result = processor.ExecuteOperation(StringTable.EncodedText140, new object[] { settings });
            if (result.Code == OperationProcessingCode.Success)
            {
                messenger.Message(StringTable.EncodedText141, new object[] { Utilities.GetRootedPath(settings.FileToEncrypt, settings.ProjectFile) });
                return;
            }

            messenger.Message(StringTable.EncodedText142, new object[] { Utilities.GetRootedPath(settings.FileToEncrypt, settings.ProjectFile) });
            if (result.Exception != null)
            {
                messenger.HandleException(StringTable.EncodedText143, result.Exception);
            }
        }
    }

    private static void EncryptSourceCode(EncryptionSettings settings, bool checkEncryption, LicenseServiceProxy serviceProxy)
    {
        // An empty result also covers read failures, which ReadSourceFile has already reported, so
        // nothing more is said here.
        string source = ReadSourceFile(settings);
        if (string.IsNullOrEmpty(source))
        {
            return;
        }

        // An unknown language name makes Enum.Parse throw, and Main's catch then reports it and
        // returns 1.
        CodeLanguage language = (CodeLanguage)Enum.Parse(typeof(CodeLanguage), settings.CodeLanguage);
        string compilerVersion = StringTable.EncodedText144;
        // Only versions 0, 1 and 2 pick a specific StringTable value; any other number keeps the
        // default set just above.
        switch (settings.CompilerVersion)
        {
            case 0:
                compilerVersion = StringTable.EncodedText145;
                break;
            case 1:
                compilerVersion = StringTable.EncodedText146;
                break;
            case 2:
                compilerVersion = StringTable.EncodedText147;
                break;
        }

        Environment.CurrentDirectory = Path.GetDirectoryName(Utilities.GetRootedPath(settings.FileToEncrypt, settings.ProjectFile));
        DomainProcessor processor = new DomainProcessor();
        // The operation is expected to return a PreparedCode in result.Data; when it reports
        // errors, the method stops before any file is written.
        OperationProcessingResult result = processor.ExecuteOperation(StringTable.EncodedText148, new object[] { language, compilerVersion, source, settings.References });
        if (result.Code == OperationProcessingCode.Success)
        {
            PreparedCode preparedCode = result.Data as PreparedCode;
            if (preparedCode.HasErrors)
            {
                messenger.Message(StringTable.EncodedText149, new object[] { Utilities.GetRootedPath(settings.OriginalSourceFile, settings.ProjectFile) });
                messenger.Message(preparedCode.ErrorMessage);
                return;
            }

            messenger.Message(StringTable.EncodedText150, new object[] { Utilities.GetRootedPath(settings.OriginalSourceFile, settings.ProjectFile) });

            // The loader receives the new source and the target file receives the code to encrypt;
            // each is overwritten, not appended, and skipped when its setting is empty.
            if (!string.IsNullOrEmpty(settings.LoaderFile))
            {
                StreamWriter loaderWriter = new StreamWriter(Utilities.GetRootedPath(settings.LoaderFile, settings.ProjectFile), false);
                loaderWriter.Write(preparedCode.NewSource);
                loaderWriter.Close();
            }

            if (!string.IsNullOrEmpty(settings.FileToEncrypt))
            {
                StreamWriter codeWriter = new StreamWriter(Utilities.GetRootedPath(settings.FileToEncrypt, settings.ProjectFile), false);
                codeWriter.Write(preparedCode.CodeToEncrypt);
                codeWriter.Close();
            }

            // The extracted code is encrypted through the proxy as UTF-8, and the result is
            // written only when the rooted output path is non-empty.
            string encryptedCode = serviceProxy.EncryptText(preparedCode.CodeToEncrypt, settings, Encoding.UTF8);
            string encryptedFile = Utilities.GetRootedPath(settings.EncryptedFile, settings.ProjectFile);
            if (!string.IsNullOrEmpty(encryptedFile))
            {
                StreamWriter encryptedWriter = new StreamWriter(encryptedFile, false);
                encryptedWriter.Write(encryptedCode);
                encryptedWriter.Close();
            }

            messenger.Message(StringTable.EncodedText151, new object[] { Utilities.GetRootedPath(settings.OriginalSourceFile, settings.ProjectFile) });
            return;
        }

        // When the operation fails, no files are touched and the captured exception goes to the
        // messenger.
        messenger.HandleException(StringTable.EncodedText152, result.Exception);
    }

    /// <summary>
    /// A null stream or a failed read leaves the source empty; in the failure case the error is
    /// reported first. The finally block closes the reader and then the stream, so both are
    /// released on every path.
    /// </summary>
    private static string ReadSourceFile(EncryptionSettings settings)
    {
        string source = string.Empty;
        Stream stream = ResourceLoader.GetFileStream(Utilities.GetRootedPath(settings.OriginalSourceFile, settings.ProjectFile), true);
        if (stream != null)
        {
            StreamReader reader = null;
            try
            {
                reader = new StreamReader(stream);
                source = reader.ReadToEnd();
            }
            catch (Exception ex)
            {
                messenger.HandleException(StringTable.EncodedText153, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
                stream.Close();
            }
        }
        return source;
    }

    /// <summary>
    /// Absent options come back as an empty string, so callers can call string methods on the
    /// result without null checks.
    /// </summary>
    private static string GetArgument(string name, Dictionary<string, string> options)
    {
        if (options.ContainsKey(name))
        {
            return options[name];
        }
        return string.Empty;
    }

    private static void ShowUsage()
    {
        // Blank entries separate the first three lines from each other and from the last four,
        // which are printed together.
        string[] lines = new string[]
        {
            StringTable.EncodedText154,
            "",
            StringTable.EncodedText155,
            "",
            StringTable.EncodedText156,
            "",
            StringTable.EncodedText157,
            StringTable.EncodedText158,
            StringTable.EncodedText159,
            StringTable.EncodedText160
        };
        foreach (string line in lines)
        {
            Console.WriteLine(line);
        }
    }
}
