using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;

// アセンブリに関する一般情報は以下の属性セットをとおして制御されます。
// アセンブリに関連付けられている情報を変更するには、これらの属性値を変更してください。
[assembly: AssemblyTitle("エクセル纏（20201123～）")]
[assembly: AssemblyDescription("-")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("-")]
[assembly: AssemblyProduct("エクセル纏")]
[assembly: AssemblyCopyright("Copyright ©  2020")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// ComVisible を false に設定すると、その型はこのアセンブリ内で COM コンポーネントから 
// 参照不可能になります。COM からこのアセンブリ内の型にアクセスする場合は、
// その型の ComVisible 属性を true に設定してください。
[assembly: ComVisible(false)]

//アプリケーションがローカライズ可能なビルドを開始しているかどうかを指定
//マークアップ XML ファイルにあります。
[assembly: NeutralResourcesLanguage("ja")]


//テーマ固有のリソース ディクショナリが置かれている場所
//("generic.xaml" ファイルにリソースが見つからない場合に使用)
[assembly: ThemeInfo(
    ResourceDictionaryLocation.None, //テーマ固有のリソース ディクショナリが置かれている場所
                                     //(リソースがページで見つからない場合、
                                     // またはアプリケーション リソースに見つからない場合に使用)
    ResourceDictionaryLocation.SourceAssembly //汎用リソース ディクショナリが置かれている場所
                                              //(リソースがページで見つからない場合、
                                              // アプリケーションリソースに見つからない場合、
                                              // およびテーマ固有のリソース ディレクトリに見つからない場合に使用)
)]

// アセンブリのバージョン情報は次の 4 つの値で構成されています:
//
//      Major Version
//      Minor Version 
//      ビルド番号
//      Revision
//
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
