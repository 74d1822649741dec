namespace 体脂肪率_ＢＭＩ計_逆算器_ＷＰＦ__20190805__ {
    public partial class App : System.Windows.Application {
    }
}
