/*
 * Main window for getting and saving an access token. On load it reads the saved token into the
 * text box, btGetToken_Click obtains a new token and shows it, and btMemoToken_Click saves it. The
 * shared OAuthConfig fields cToken and oToken hold the current and previous token between these
 * steps, and RefreshTokenAsync performs the same fetch without the form.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace AdToken
{
    public partial class Principal: Form
    {
        public Principal()
        {
            this.InitializeComponent();
        }

        
        void Principal_Load(object sender, EventArgs e)
        {
            // Initialisation comes before reading, and Refresh then copies OAuthConfig.cToken into
            // the text box.
            DateSalvare.initXmlToken();
            DateSalvare.readXmlToken();
            this.Refresh();
        }
        /// <summary>
        /// An empty AccessToken leaves both stored tokens and the text box unchanged; a new token
        /// stays only in memory until btMemoToken is pressed.
        /// </summary>
        public async void btGetToken_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.IO.Directory.GetCurrentDirectory().Contains("bin\\Debug"))
                {
                    MessageBox.Show("LA MINE");
                }
                OAUTH2.Token nToken=  await OAUTH2.GetAccesToken(OAuthConfig.client_id, OAuthConfig.client_secret, OAuthConfig.redirect_url,OAuthConfig.authorizationUrl, OAuthConfig.token_url);
                if (!string.IsNullOrEmpty(nToken.AccessToken))
                {
                    OAuthConfig.oToken = OAuthConfig.cToken;
                    OAuthConfig.cToken = nToken.AccessToken;

                    MessageBox.Show(OAuthConfig.cToken);
                    this.txtCurrentToken.Text = OAuthConfig.cToken;
                }
            }
            catch( Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Returns an empty string for an empty token and, after showing a message box, for any
        /// exception; a 401 reply is recognised from the exception text.
        /// </summary>
        public static async Task<string> RefreshTokenAsync(string cl_id,string cl_scr,string redir_url,string auth_Url,string tk_url)
        {
            try
            {
                OAUTH2.Token nToken = await OAUTH2.GetAccesToken(cl_id, cl_scr, redir_url, auth_Url, tk_url);
                if (string.IsNullOrEmpty(nToken.AccessToken))
                {
                    return "";
                }
                OAuthConfig.oToken = OAuthConfig.cToken;
                OAuthConfig.cToken = nToken.AccessToken;
                return nToken.AccessToken;
             
            }            
            catch (Exception ex)
            {
                if (ex.Message.Contains("The remote server returned an error:") && ex.Message.Contains("(401) Unauthorized"))
                {
                    MessageBox.Show("Nu sunteti autorizat pentru aceasta operatiune. Ati actualizat codul token?");
                }
                else
                {
                    MessageBox.Show(ex.Message + "...");
                }
                return "";
                
            }

        }
        public static string RefreshToken(string clientId, string clientSecret, string 
            redirectUrl, string authorizeUrl, string tokenUrl)
        {
            // Blocks the calling thread on Result until the async call completes.
            return RefreshTokenAsync(clientId, clientSecret, redirectUrl, authorizeUrl, tokenUrl).Result;
        }

        void btRenunt_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.Exit();
        }

        void btMemoToken_Click(object sender, EventArgs e)
        {            
            DateSalvare.updateXmlToken();
        }

        /// <summary>
        /// Declared in this form, so this.Refresh() in Principal_Load calls this method rather than
        /// Control.Refresh.
        /// </summary>
        void Refresh()
        {
            txtCurrentToken.Text = OAuthConfig.cToken;
        }
    }

}
