using System.Diagnostics;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="wsNorritixUtilSoap", Namespace="http://tempuri.org/")]
public class wsNorritixUtil : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    private System.Threading.SendOrPostCallback GetNorritixSetupInfoOperationCompleted;

    /// <remarks/>
    public wsNorritixUtil() {
        this.Url = Environment.GetEnvironmentVariable("CALLHOME_URL") ?? "http://www.vendorservice.example/webUtil/wsUtil.asmx";
    }
    
    /// <remarks/>
    public event GetNorritixSetupInfoCompletedEventHandler GetNorritixSetupInfoCompleted;
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNorritixSetupInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int GetNorritixSetupInfo(string infoU, string infoP, string info, string note) {
        object[] results = this.Invoke("GetNorritixSetupInfo", new object[] {
                    infoU,
                    infoP,
                    info,
                    note});
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetNorritixSetupInfo(string infoU, string infoP, string info, string note, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetNorritixSetupInfo", new object[] {
                    infoU,
                    infoP,
                    info,
                    note}, callback, asyncState);
    }
    
    /// <remarks/>
    public int EndGetNorritixSetupInfo(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    public void GetNorritixSetupInfoAsync(string infoU, string infoP, string info, string note) {
        this.GetNorritixSetupInfoAsync(infoU, infoP, info, note, null);
    }
    
    /// <remarks/>
    public void GetNorritixSetupInfoAsync(string infoU, string infoP, string info, string note, object userState) {
        if ((this.GetNorritixSetupInfoOperationCompleted == null)) {
            this.GetNorritixSetupInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNorritixSetupInfoOperationCompleted);
        }
        this.InvokeAsync("GetNorritixSetupInfo", new object[] {
                    infoU,
                    infoP,
                    info,
                    note}, this.GetNorritixSetupInfoOperationCompleted, userState);
    }
    
    private void OnGetNorritixSetupInfoOperationCompleted(object arg) {
        if ((this.GetNorritixSetupInfoCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetNorritixSetupInfoCompleted(this, new GetNorritixSetupInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    public new void CancelAsync(object userState) {
        base.CancelAsync(userState);
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
public delegate void GetNorritixSetupInfoCompletedEventHandler(object sender, GetNorritixSetupInfoCompletedEventArgs e);

/// <remarks>Result of the asynchronous GetNorritixSetupInfo call (missing from the first commit).</remarks>
public partial class GetNorritixSetupInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal GetNorritixSetupInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    /// <remarks/>
    public int Result {
        get {
            this.RaiseExceptionIfNecessary();
            return ((int)(this.results[0]));
        }
    }
}
