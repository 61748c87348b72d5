/*
 * Builds and renders one web data-entry screen for the PARTBLM item fields, using screen code
 * UID02135A and grid query QID02135A. OnInit must run first. It opens the StreamContext, loads
 * captions and creates the quick-lookup option list and the form controls. These are the fixed
 * fields, fields built from custom-definition rows, and a permission-gated security and audit
 * block. OnInit then registers the form and a paged grid panel on a Window. setValue copies
 * control text into the UID02135AE entity and getValue copies it back. Render then builds the
 * toolbar, writes the view codes back to the status store, turns the lookup inputs into a grid
 * filter and renders the Window.
 */
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.UI;
using Ixlelin.Entity;

namespace Ixlelin.UserPanel
{
	/// <summary>
	/// Fields are filled during OnInit and read again in Render, so an instance carries state
	/// between those two calls.
	/// </summary>
	public class UID02135AV
	{
		/// <summary>
		/// Used as the source tag for every ZZTrace call in this class.
		/// </summary>
		private const string ZFILE_NAME = "UID02135AV";
		/// <summary>
		/// Passed to the grid panel as its ZZMUKI_EDITION.
		/// </summary>
		private const string IXLELIN_EDITION = "MIN";
		/// <summary>
		/// Stays null until OnInit creates it. Every field control, including the custom-definition
		/// ones, is added to it.
		/// </summary>
		private XForm oXForm;
		/// <summary>
		/// Opened in OnInit from DbName and handed to every helper. Render also passes it on, so
		/// Render before OnInit would hand out null.
		/// </summary>
		private StreamContext Trans;
		/// <summary>
		/// Replaced in OnInit by the panels that dbTab builds for this screen code. Render writes
		/// view status, stage and item number into it.
		/// </summary>
		private WebPanels objWebPanels = new WebPanels();
		private XEventArgs objXEventArgs = new XEventArgs();
		private ZZDocsPermission _DocsPermission = new ZZDocsPermission();
		/// <summary>
		/// Initialized from the HttpContext in OnInit. setValue reads IsPostBack from it, and
		/// Render writes the view codes back into it.
		/// </summary>
		private XStatus _STATUS_DATA = new XStatus();
		/// <summary>
		/// Its Text holds the lookup value, and Render uses it as the filter value for the grid.
		/// </summary>
		private WebLookup _WebLookup = new WebLookup();
		/// <summary>
		/// Its Text holds the chosen search column, a list of columns, or ZZLOOKUP_ANY_COLUMN.
		/// Render decides the grid filter from it.
		/// </summary>
		private WebOption _WebOption = new WebOption();
		private Window oWindow = new Window();
		private WebBTNS objWebBTNS = new WebBTNS();
		private WebCellsPanel _WebCellsPanel = new WebCellsPanel();
		/// <summary>
		/// The caption controls from here down are added to the form only when the logon id has the
		/// SECURITY_CODE right. getValue fills their Text either way.
		/// </summary>
		private WebCaption objPARTBLM_USECURITY_CODE1 = new WebCaption();
		private WebCaption objPARTBLM_USECURITY_CODE2 = new WebCaption();
		private WebCaption objPARTBLM_USECURITY_CODE3 = new WebCaption();
		private WebCaption objPARTBLM_USECURITY_CODE4 = new WebCaption();
		private WebCaption objPARTBLM_USECURITY_CODE5 = new WebCaption();
		private WebCaption objPARTBLM_USECURITY_CODE6 = new WebCaption();
		private WebCaption objPARTBLM_UZADD_DATE = new WebCaption();
		private WebCaption objPARTBLM_UZADD_USER = new WebCaption();
		private WebCaption objPARTBLM_UZCHG_DATE = new WebCaption();
		private WebCaption objPARTBLM_UZCHG_USER = new WebCaption();
		private WebCaption objPARTBLM_USECURITY_RIGHT = new WebCaption();
		private WebCaption objPARTBLM_USTAGE_CODE = new WebCaption();
		/// <summary>
		/// Added to the form with HIDDEN status whether or not the security right is granted.
		/// </summary>
		private WebHideBox objDATA_VFS_UXDIR_CODE = new WebHideBox();
		/// <summary>
		/// Always added through AuthObject, with its text set to the screen code.
		/// </summary>
		private WebCaption objPARTBLM_XUID_CODE = new WebCaption();
		/// <summary>
		/// Collects each control built from a custom-definition row in OnInit. The same controls
		/// are also added to oXForm.
		/// </summary>
		private System.Collections.Generic.List<AComponent> _ZZCDFElect = new System.Collections.Generic.List<AComponent>();

		/// <summary>
		/// Handed to the Window just before it renders.
		/// </summary>
		public List<LogisticException> Exceptions = new List<LogisticException>();
		private string _ATVT_CODE = "";
		private string UID_CODE = "UID02135A";
		private string _DbName = "";
		/// <summary>
		/// Render reads the entity's DATA_STATUS_CODE for the toolbar, not this field.
		/// </summary>
		private string _DATA_STATUS_CODE="NONE";
		private string _LOGON_LANG="";
		private string _ZZLiveBlock = "";
		private string _ZZEventOpts = "";
		private string _ZZVIEW_STATUS_CODE = "";
		private string _ZZVIEW_STAGEU_CODE = "";
		private string _ZZEventStatus = "";
		private string _ZZEventStage = "";
		private string _ZZEventArgs = "";
		private string _ZZLOGON_ID = "";

		/// <summary>
		/// OnInit gives it the live block and Trans before any field is populated.
		/// </summary>
		private XConvert _Convert=new XConvert();
		private ZZCaptions _Captions=new ZZCaptions();
		/// <summary>
		/// The Entity property can replace this object. Render reads ITEM_NO, DATA_STATUS_CODE and
		/// PK_DATA from whichever instance is current.
		/// </summary>
		private UID02135AE _UID02135AEntity = new UID02135AE();
		private WebTextBox objPARTBLM_ITEM_NO = new WebTextBox();
		private WebTextBox objPARTBLM_ITEM_NAME01 = new WebTextBox();
		private WebTextBox objPARTBLM_ITEM_NAME02 = new WebTextBox();
		private WebTextBox objPARTBLM_ITEM_NAME05 = new WebTextBox();
		private WebTextBox objPARTBLM_ITEM_ABBR_NAME = new WebTextBox();
		private WebTextBox objPARTBLM_ITEM_ALIAS_NAME = new WebTextBox();
		private WebTextBox objPARTBLM_UOM_CODE = new WebTextBox();
		/// <summary>
		/// An option control: its choice list is loaded in OnInit from option code OPT_MBC_CLASS.
		/// </summary>
		private WebOption objPARTBLM_MBC_CODE = new WebOption();
		/// <summary>
		/// Read back as decimal in setValue. LEAD_TM below is read back as int.
		/// </summary>
		private WebFloatBox objPARTBLM_PKG_ORD = new WebFloatBox();
		private WebDigitBox objPARTBLM_LEAD_TM = new WebDigitBox();

		/// <summary>
		/// Converts each control's text through _Convert into the matching entity property. PKG_ORD
		/// goes to decimal and LEAD_TM to int, and the rest stay strings. Needs OnInit first,
		/// because the IsPostBack check reads the status store that OnInit initializes.
		/// </summary>
		public void setValue()
		{
		
			_UID02135AEntity.ITEM_NO=_Convert.ToString(objPARTBLM_ITEM_NO.Text);
			
			// On a first request (empty IsPostBack), a non-empty lnk_PARTBLM_ITEM_NO request value
			// overrides the text box. For example, box "" and request "A100" give ITEM_NO "A100".
			// On a postback the box value stands.
			if( _STATUS_DATA["IsPostBack"]=="")
			{
				if(ZZGeneral.XRequest("lnk_PARTBLM_ITEM_NO")!="")
				{
					_UID02135AEntity.ITEM_NO=ZZGeneral.XRequest("lnk_PARTBLM_ITEM_NO");
				}
			}
			
			_UID02135AEntity.ITEM_NAME01=_Convert.ToString(objPARTBLM_ITEM_NAME01.Text);
			_UID02135AEntity.ITEM_NAME02=_Convert.ToString(objPARTBLM_ITEM_NAME02.Text);
			_UID02135AEntity.ITEM_NAME05=_Convert.ToString(objPARTBLM_ITEM_NAME05.Text);
			_UID02135AEntity.ITEM_ABBR_NAME=_Convert.ToString(objPARTBLM_ITEM_ABBR_NAME.Text);
			_UID02135AEntity.ITEM_ALIAS_NAME=_Convert.ToString(objPARTBLM_ITEM_ALIAS_NAME.Text);
			_UID02135AEntity.UOM_CODE=_Convert.ToString(objPARTBLM_UOM_CODE.Text);
			_UID02135AEntity.MBC_CODE=_Convert.ToString(objPARTBLM_MBC_CODE.Text);
			_UID02135AEntity.PKG_ORD=_Convert.ToDecimal(objPARTBLM_PKG_ORD.Text);
			_UID02135AEntity.LEAD_TM=_Convert.ToInt(objPARTBLM_LEAD_TM.Text);
		}

		/// <summary>
		/// The reverse of setValue for the editable fields, each converted to text through
		/// _Convert. The security and audit values are assigned directly, with USECURITY_RIGHT
		/// turned into text by ToString.
		/// </summary>
		public void getValue()
		{
			objPARTBLM_ITEM_NO.Text=_Convert.ToString(_UID02135AEntity.ITEM_NO);
			objPARTBLM_ITEM_NAME01.Text=_Convert.ToString(_UID02135AEntity.ITEM_NAME01);
			objPARTBLM_ITEM_NAME02.Text=_Convert.ToString(_UID02135AEntity.ITEM_NAME02);
			objPARTBLM_ITEM_NAME05.Text=_Convert.ToString(_UID02135AEntity.ITEM_NAME05);
			objPARTBLM_ITEM_ABBR_NAME.Text=_Convert.ToString(_UID02135AEntity.ITEM_ABBR_NAME);
			objPARTBLM_ITEM_ALIAS_NAME.Text=_Convert.ToString(_UID02135AEntity.ITEM_ALIAS_NAME);
			objPARTBLM_UOM_CODE.Text=_Convert.ToString(_UID02135AEntity.UOM_CODE);
			objPARTBLM_MBC_CODE.Text=_Convert.ToString(_UID02135AEntity.MBC_CODE);
			objPARTBLM_PKG_ORD.Text=_Convert.ToString(_UID02135AEntity.PKG_ORD);
			objPARTBLM_LEAD_TM.Text=_Convert.ToString(_UID02135AEntity.LEAD_TM);
			objPARTBLM_USECURITY_CODE1.Text=_UID02135AEntity.USECURITY_CODE1;
			objPARTBLM_USECURITY_CODE2.Text=_UID02135AEntity.USECURITY_CODE2;
			objPARTBLM_USECURITY_CODE3.Text=_UID02135AEntity.USECURITY_CODE3;
			objPARTBLM_USECURITY_CODE4.Text=_UID02135AEntity.USECURITY_CODE4;
			objPARTBLM_USECURITY_CODE5.Text=_UID02135AEntity.USECURITY_CODE5;
			objPARTBLM_USECURITY_CODE6.Text=_UID02135AEntity.USECURITY_CODE6;
			objPARTBLM_USECURITY_RIGHT.Text=_UID02135AEntity.USECURITY_RIGHT.ToString();
			objPARTBLM_UZADD_DATE.Text=_UID02135AEntity.UZADD_DATE;
			objPARTBLM_UZADD_USER.Text=_UID02135AEntity.UZADD_USER;
			objPARTBLM_UZCHG_DATE.Text=_UID02135AEntity.UZCHG_DATE;
			objPARTBLM_UZCHG_USER.Text=_UID02135AEntity.UZCHG_USER;
		}

		/// <summary>
		/// Steps run in dependency order. Request state comes first, then Trans, captions, lookup,
		/// form fields, custom fields, the security block, dependencies and the grid, and the
		/// Window's own OnInit comes last.
		/// </summary>
		public void OnInit(System.Web.HttpContext objHttpContext)
		{
			// The screen code and query code are stored in the status store before the view and
			// event values are read from it.
			UID_CODE="UID02135A";
			DbName=ZZGeneral.DbName();
			_STATUS_DATA.OnInit(objHttpContext);
			_STATUS_DATA["ZZXUID_CODE"]=UID_CODE;
			_STATUS_DATA["ZZUSQL_CODE"]="QID02135A"; 

			// These values come from the status store on every request. Render writes the two view
			// codes back, so they carry over to the next request.
			ZZEventOpts   = _STATUS_DATA["ZZEventOpts"];
			ZZLiveBlock   = _STATUS_DATA["ZZLiveBlock"];
			LOGON_LANG    = _STATUS_DATA["LOGON_LANG"];
			ZZEventStatus = _STATUS_DATA["ZZEventStatus"];
			ZZEventStage  = _STATUS_DATA["ZZEventStage"];
			ZZEventArgs   = _STATUS_DATA["ZZEventArgs"];
			ZZVIEW_STATUS_CODE = _STATUS_DATA["ZZVIEW_STATUS_CODE"];
			ZZVIEW_STAGEU_CODE  = _STATUS_DATA["ZZVIEW_STAGEU_CODE"];

			// DbName is already set from ZZGeneral.DbName(), so any DbName assigned before OnInit
			// is replaced here.
			Trans = new StreamContext(DbName);
			ZZTrace.Debug(ZFILE_NAME, "...123456...---"+ZZLiveBlock );
			
			XLiveManagement oLive=XLiveManagement.getInstance();
			oLive.DbName = DbName;
			// The logon id always comes from the live block keyed by ZZLiveBlock. The language is
			// taken from there only when the status store gave an empty one.
			ZZLOGON_ID	=oLive[ZZLiveBlock].getValue("LOGON_ID");
			if( LOGON_LANG=="" )
			{	
				LOGON_LANG	= oLive[ZZLiveBlock].getValue("LOGON_LANG");
			}

			_Convert.ZZLiveBlock=ZZLiveBlock;
			_Convert.Trans		=Trans;
	        // A fresh ZZCaptions replaces the field's instance, so it has to be configured and
	        // loaded before the first Caption call below.
	        _Captions = new ZZCaptions();
			_Captions.DbName = DbName; 
			_DocsPermission.Trans=Trans;

			// dbTab builds the panel set for this screen code. It is assigned to objWebPanels
			// before the Window receives it.
			dbTab oTab=new dbTab();
			oTab.UID_CODE=UID_CODE;
			oTab.Trans=Trans;
			oTab.Create();
			objWebPanels =	oTab.Panels;
			oWindow.AddPanels(objWebPanels);

			oWindow.Trans=Trans;
			oWindow.ZZLiveBlock = ZZLiveBlock;
			oWindow.LOGON_LANG = LOGON_LANG;
			
			ZZSetting oSetting = new ZZSetting();
			oSetting.Trans = Trans;

			//----Defind Caption
			_Captions.LoadCaption();
			_WebOption.Name = "Txt_Quick_Field";
			_WebOption.STATUS_CODE = XStatusCode.VIEW.ToString();
			_WebOption.VIEW_STATUS_CODE = "VIEW";

			// The setting defaults to "YES". When true, an any-column entry is added to the
			// quick-field list and the option's status and stage are set to HIDDEN.
			bool IsLookupAnyColumn = oSetting.getBoolean("ZZLOOKUP_ANY_COLUMN", "YES");
			if(IsLookupAnyColumn) 
			{
				_WebOption.Add("ZZLOOKUP_ANY_COLUMN",_Captions.Caption(UID_CODE,"lbl_ZZLOOKUP_ANY_COLUMN"));
				_WebOption.STATUS_CODE = XStatusCode.HIDDEN.ToString();
				_WebOption.VIEW_STAGEU_CODE = XStatusCode.HIDDEN.ToString();
			}
			 
			// Each key is a table.column name that Render passes to AddXWhereClause. This list and
			// the lookup_option string in Render name the same eight columns and should change
			// together.
			_WebOption.Add("PARTBLM.ITEM_NO",_Captions.Caption(UID_CODE,"lbl_ITEM_NO"));
			_WebOption.Add("PARTBLM.ITEM_NAME01",_Captions.Caption(UID_CODE,"lbl_ITEM_NAME01"));
			_WebOption.Add("PARTBLM.ITEM_NAME02",_Captions.Caption(UID_CODE,"lbl_ITEM_NAME02"));
			_WebOption.Add("PARTBLM.ITEM_NAME05",_Captions.Caption(UID_CODE,"lbl_ITEM_NAME05"));
			_WebOption.Add("PARTBLM.ITEM_ABBR_NAME",_Captions.Caption(UID_CODE,"lbl_ITEM_ABBR_NAME"));
			_WebOption.Add("PARTBLM.ITEM_ALIAS_NAME",_Captions.Caption(UID_CODE,"lbl_ITEM_ALIAS_NAME"));
			_WebOption.Add("PARTBLM.UOM_CODE",_Captions.Caption(UID_CODE,"lbl_UOM_CODE"));
			_WebOption.Add("PARTBLM.MBC_CODE",_Captions.Caption(UID_CODE,"lbl_MBC_CODE"));

			
			// The lookup uses query code QDD02135A, while the grid uses QID02135A.
			_WebLookup.UGET_CODE = "QDD02135A";
			_WebLookup.Trans		=Trans;
			_WebLookup.DbName		=DbName;
			_WebLookup.XWebOption = _WebOption;
			 
			oWindow.AddLookUp(_WebLookup);

			// These three helpers are configured now but processed later: oOption for MBC_CODE,
			// oZZCDF before the custom fields, and oXDepend after every field is on the form.
			XOption oOption	=new XOption();
			oOption.UID_CODE=UID_CODE;
			oOption.Trans=Trans;

			XDepend oXDepend=new XDepend();
			oXDepend.UID_CODE=UID_CODE;
			oXDepend.Trans=Trans;
			
			ZZCDF oZZCDF=new ZZCDF();
			oZZCDF.UID_CODE=UID_CODE;
			oZZCDF.Trans=Trans;

			oXForm=new XForm();
			oXForm.UID_CODE=UID_CODE;
			oXForm.DbName=DbName;
			
			
		//----Private part_typeBlock Data
			
			//----Screen variables 
			objPARTBLM_ITEM_NO.Name="Txt_PARTBLM_ITEM_NO";
			objPARTBLM_ITEM_NO.OnBlurEvents="";
			// ITEM_NO is the only fixed field marked Compulsory.
			objPARTBLM_ITEM_NO.Length=18;
			objPARTBLM_ITEM_NO.Height=0;
			objPARTBLM_ITEM_NO.Decimal_Point=0;
			objPARTBLM_ITEM_NO.STATUS_CODE="";
			objPARTBLM_ITEM_NO.Compulsory=true;
			objPARTBLM_ITEM_NO.Caption=_Captions.Caption(UID_CODE,"lbl_ITEM_NO");
			objPARTBLM_ITEM_NO.COLSPAN=1;
			objPARTBLM_ITEM_NO.ROWSPAN=1;
			// The fixed fields use Index values stepping by thousands (102000, 103000, and so on).
			// The hidden directory box uses 102002.
			objPARTBLM_ITEM_NO.Index=102000;
			objPARTBLM_ITEM_NO.NEW_LINE=true;
			objPARTBLM_ITEM_NO.NEW_CELL=true;
			objPARTBLM_ITEM_NO.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_ITEM_NO);

			//----Screen variables 
			objPARTBLM_ITEM_NAME01.Name="Txt_PARTBLM_ITEM_NAME01";
			objPARTBLM_ITEM_NAME01.OnBlurEvents="";
			objPARTBLM_ITEM_NAME01.Length=40;
			objPARTBLM_ITEM_NAME01.Height=0;
			objPARTBLM_ITEM_NAME01.Decimal_Point=0;
			objPARTBLM_ITEM_NAME01.STATUS_CODE="";
			objPARTBLM_ITEM_NAME01.Compulsory=false;
			objPARTBLM_ITEM_NAME01.Caption=_Captions.Caption(UID_CODE,"lbl_ITEM_NAME01");
			// The three name fields span four columns, and every other fixed field spans one.
			objPARTBLM_ITEM_NAME01.COLSPAN=4;
			objPARTBLM_ITEM_NAME01.ROWSPAN=1;
			objPARTBLM_ITEM_NAME01.Index=103000;
			objPARTBLM_ITEM_NAME01.NEW_LINE=true;
			objPARTBLM_ITEM_NAME01.NEW_CELL=true;
			objPARTBLM_ITEM_NAME01.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_ITEM_NAME01);

			//----Screen variables 
			objPARTBLM_ITEM_NAME02.Name="Txt_PARTBLM_ITEM_NAME02";
			objPARTBLM_ITEM_NAME02.OnBlurEvents="";
			objPARTBLM_ITEM_NAME02.Length=40;
			objPARTBLM_ITEM_NAME02.Height=0;
			objPARTBLM_ITEM_NAME02.Decimal_Point=0;
			objPARTBLM_ITEM_NAME02.STATUS_CODE="";
			objPARTBLM_ITEM_NAME02.Compulsory=false;
			objPARTBLM_ITEM_NAME02.Caption=_Captions.Caption(UID_CODE,"lbl_ITEM_NAME02");
			objPARTBLM_ITEM_NAME02.COLSPAN=4;
			objPARTBLM_ITEM_NAME02.ROWSPAN=1;
			objPARTBLM_ITEM_NAME02.Index=104000;
			objPARTBLM_ITEM_NAME02.NEW_LINE=true;
			objPARTBLM_ITEM_NAME02.NEW_CELL=true;
			objPARTBLM_ITEM_NAME02.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_ITEM_NAME02);

			//----Screen variables 
			objPARTBLM_ITEM_NAME05.Name="Txt_PARTBLM_ITEM_NAME05";
			objPARTBLM_ITEM_NAME05.OnBlurEvents="";
			objPARTBLM_ITEM_NAME05.Length=40;
			objPARTBLM_ITEM_NAME05.Height=0;
			objPARTBLM_ITEM_NAME05.Decimal_Point=0;
			objPARTBLM_ITEM_NAME05.STATUS_CODE="";
			objPARTBLM_ITEM_NAME05.Compulsory=false;
			objPARTBLM_ITEM_NAME05.Caption=_Captions.Caption(UID_CODE,"lbl_ITEM_NAME05");
			objPARTBLM_ITEM_NAME05.COLSPAN=4;
			objPARTBLM_ITEM_NAME05.ROWSPAN=1;
			objPARTBLM_ITEM_NAME05.Index=107000;
			objPARTBLM_ITEM_NAME05.NEW_LINE=true;
			objPARTBLM_ITEM_NAME05.NEW_CELL=true;
			objPARTBLM_ITEM_NAME05.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_ITEM_NAME05);

			//----Screen variables 
			objPARTBLM_ITEM_ABBR_NAME.Name="Txt_PARTBLM_ITEM_ABBR_NAME";
			objPARTBLM_ITEM_ABBR_NAME.OnBlurEvents="";
			objPARTBLM_ITEM_ABBR_NAME.Length=12;
			objPARTBLM_ITEM_ABBR_NAME.Height=0;
			objPARTBLM_ITEM_ABBR_NAME.Decimal_Point=0;
			objPARTBLM_ITEM_ABBR_NAME.STATUS_CODE="";
			objPARTBLM_ITEM_ABBR_NAME.Compulsory=false;
			objPARTBLM_ITEM_ABBR_NAME.Caption=_Captions.Caption(UID_CODE,"lbl_ITEM_ABBR_NAME");
			objPARTBLM_ITEM_ABBR_NAME.COLSPAN=1;
			objPARTBLM_ITEM_ABBR_NAME.ROWSPAN=1;
			objPARTBLM_ITEM_ABBR_NAME.Index=108000;
			objPARTBLM_ITEM_ABBR_NAME.NEW_LINE=true;
			objPARTBLM_ITEM_ABBR_NAME.NEW_CELL=true;
			objPARTBLM_ITEM_ABBR_NAME.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_ITEM_ABBR_NAME);

			//----Screen variables 
			objPARTBLM_ITEM_ALIAS_NAME.Name="Txt_PARTBLM_ITEM_ALIAS_NAME";
			objPARTBLM_ITEM_ALIAS_NAME.OnBlurEvents="";
			objPARTBLM_ITEM_ALIAS_NAME.Length=20;
			objPARTBLM_ITEM_ALIAS_NAME.Height=0;
			objPARTBLM_ITEM_ALIAS_NAME.Decimal_Point=0;
			objPARTBLM_ITEM_ALIAS_NAME.STATUS_CODE="";
			objPARTBLM_ITEM_ALIAS_NAME.Compulsory=false;
			objPARTBLM_ITEM_ALIAS_NAME.Caption=_Captions.Caption(UID_CODE,"lbl_ITEM_ALIAS_NAME");
			objPARTBLM_ITEM_ALIAS_NAME.COLSPAN=1;
			objPARTBLM_ITEM_ALIAS_NAME.ROWSPAN=1;
			objPARTBLM_ITEM_ALIAS_NAME.Index=109000;
			// With NEW_LINE false, the alias field stays on the same line as the abbreviation
			// field. MBC_CODE and LEAD_TM pair with UOM_CODE and PKG_ORD the same way.
			objPARTBLM_ITEM_ALIAS_NAME.NEW_LINE=false;
			objPARTBLM_ITEM_ALIAS_NAME.NEW_CELL=true;
			objPARTBLM_ITEM_ALIAS_NAME.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_ITEM_ALIAS_NAME);

			//----Screen variables 
			objPARTBLM_UOM_CODE.Name="Txt_PARTBLM_UOM_CODE";
			objPARTBLM_UOM_CODE.OnBlurEvents="";
			objPARTBLM_UOM_CODE.Length=5;
			objPARTBLM_UOM_CODE.Height=0;
			objPARTBLM_UOM_CODE.Decimal_Point=0;
			objPARTBLM_UOM_CODE.STATUS_CODE="";
			objPARTBLM_UOM_CODE.Compulsory=false;
			objPARTBLM_UOM_CODE.Caption=_Captions.Caption(UID_CODE,"lbl_UOM_CODE");
			objPARTBLM_UOM_CODE.COLSPAN=1;
			objPARTBLM_UOM_CODE.ROWSPAN=1;
			objPARTBLM_UOM_CODE.Index=110000;
			objPARTBLM_UOM_CODE.NEW_LINE=true;
			objPARTBLM_UOM_CODE.NEW_CELL=true;
			objPARTBLM_UOM_CODE.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_UOM_CODE);

			//----Screen variables 
			objPARTBLM_MBC_CODE.Name="Txt_PARTBLM_MBC_CODE";
			objPARTBLM_MBC_CODE.OnBlurEvents="";
			objPARTBLM_MBC_CODE.Length=5;
			objPARTBLM_MBC_CODE.Height=0;
			objPARTBLM_MBC_CODE.Decimal_Point=0;
			objPARTBLM_MBC_CODE.STATUS_CODE="";
			objPARTBLM_MBC_CODE.Compulsory=false;
			objPARTBLM_MBC_CODE.Caption=_Captions.Caption(UID_CODE,"lbl_MBC_CODE");
			objPARTBLM_MBC_CODE.COLSPAN=1;
			objPARTBLM_MBC_CODE.ROWSPAN=1;
			objPARTBLM_MBC_CODE.Index=111000;
			objPARTBLM_MBC_CODE.NEW_LINE=false;
			objPARTBLM_MBC_CODE.NEW_CELL=true;
			objPARTBLM_MBC_CODE.LINE_REVEAL=false;
			
			oXForm.AddObject(objPARTBLM_MBC_CODE);
			// The choice list for MBC_CODE comes from option code OPT_MBC_CLASS and is assigned
			// after the control is added to the form.
			oOption.OPT_CODE="OPT_MBC_CLASS";
			oOption.Process();
			objPARTBLM_MBC_CODE.Option=oOption.Option;

			//----Screen variables 
			objPARTBLM_PKG_ORD.Name="Txt_PARTBLM_PKG_ORD";
			objPARTBLM_PKG_ORD.OnBlurEvents="";
			objPARTBLM_PKG_ORD.Length=15;
			objPARTBLM_PKG_ORD.Height=0;
			objPARTBLM_PKG_ORD.Decimal_Point=0;
			// Unlike the other fixed fields, whose STATUS_CODE is empty, PKG_ORD and LEAD_TM list
			// the statuses ADDNEW and UPDATE.
			objPARTBLM_PKG_ORD.STATUS_CODE="ADDNEW,UPDATE";
			objPARTBLM_PKG_ORD.Compulsory=false;
			objPARTBLM_PKG_ORD.Caption=_Captions.Caption(UID_CODE,"lbl_PKG_ORD");
			objPARTBLM_PKG_ORD.COLSPAN=1;
			objPARTBLM_PKG_ORD.ROWSPAN=1;
			objPARTBLM_PKG_ORD.Index=116000;
			objPARTBLM_PKG_ORD.NEW_LINE=true;
			objPARTBLM_PKG_ORD.NEW_CELL=true;
			objPARTBLM_PKG_ORD.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_PKG_ORD);

			//----Screen variables 
			objPARTBLM_LEAD_TM.Name="Txt_PARTBLM_LEAD_TM";
			objPARTBLM_LEAD_TM.OnBlurEvents="";
			objPARTBLM_LEAD_TM.Length=10;
			objPARTBLM_LEAD_TM.Height=0;
			objPARTBLM_LEAD_TM.Decimal_Point=0;
			objPARTBLM_LEAD_TM.STATUS_CODE="ADDNEW,UPDATE";
			objPARTBLM_LEAD_TM.Compulsory=false;
			objPARTBLM_LEAD_TM.Caption=_Captions.Caption(UID_CODE,"lbl_LEAD_TM");
			objPARTBLM_LEAD_TM.COLSPAN=1;
			objPARTBLM_LEAD_TM.ROWSPAN=1;
			objPARTBLM_LEAD_TM.Index=117000;
			objPARTBLM_LEAD_TM.NEW_LINE=false;
			objPARTBLM_LEAD_TM.NEW_CELL=true;
			objPARTBLM_LEAD_TM.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_LEAD_TM);
		
			// Loads the custom-definition rows. Each row in ZZCDFS then becomes one control added
			// to both _ZZCDFElect and oXForm.
			oZZCDF.Process();
			AComponent oCDFComponent;

			foreach(VContexts oCDFContexts in oZZCDF.ZZCDFS)
			{
				//----Value
				if(oCDFContexts.getValue("CDF_TP_CODE")=="D")
				{
					oCDFComponent = new WebDateBox();
				}
				else if(oCDFContexts.getValue("CDF_TP_CODE")=="L")
				{
					oCDFComponent = new WebCheckBox();
				}
				else if(oCDFContexts.getValue("CDF_TP_CODE")=="N")
				{
					oCDFComponent = new WebFloatBox();
				}
				else 
				{
					oCDFComponent = new WebTextBox();
				}
				// The control name is prefixed with the definition code, so CDF_CODE "C01" gives
				// "Txt_CDF_C01".
				oCDFComponent.Name="Txt_CDF_"+oCDFContexts.getValue("CDF_CODE");
				oCDFComponent.Length = oCDFContexts.getInteger("CDF_LENGTH");
				oCDFComponent.Height=1;
				oCDFComponent.Decimal_Point=oCDFContexts.getInteger("DECIMAL_POINT");
				oCDFComponent.STATUS_CODE = oCDFContexts.getValue("STATUS_CODE");
				// A nullable column gives an optional field, and a non-nullable column gives a
				// compulsory one.
				oCDFComponent.Compulsory = !oCDFContexts.getBoolean("COLUMN_NULLABLE");
				// A non-empty LABEL_ID is resolved through the caption table. Otherwise CDF_NAME01
				// is shown as it stands.
				if (oCDFContexts.getValue("LABEL_ID") != "")
				{
					oCDFComponent.Caption = _Captions.Caption(UID_CODE, oCDFContexts.getValue("LABEL_ID"));
				}
				else
				{
					oCDFComponent.Caption = oCDFContexts.getValue("CDF_NAME01");
				}
				oCDFComponent.COLSPAN=1;
				oCDFComponent.ROWSPAN=1;
				// The row's ORDINAL is used directly as the Index, rather than one of the
				// thousand-step values of the fixed fields.
				oCDFComponent.Index=oCDFContexts.getInteger("ORDINAL");
				oCDFComponent.NEW_LINE=true;
				oCDFComponent.NEW_CELL=true;
				oCDFComponent.LINE_REVEAL=false;
				_ZZCDFElect.Add(oCDFComponent);
				oXForm.AddObject(oCDFComponent);
			}

			//----------------------------------------------------------
			//---- Security Code block		
			//----------------------------------------------------------
			if (_DocsPermission.AccessRight(UID_CODE, ZZLOGON_ID, "SECURITY_CODE"))
			{
				objPARTBLM_USECURITY_CODE1.NEW_LINE=true;
				objPARTBLM_USECURITY_CODE1.Name="Txt_PARTBLM_USECURITY_CODE1";
				objPARTBLM_USECURITY_CODE1.Caption=_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE1");
				oXForm.AuthObject(objPARTBLM_USECURITY_CODE1);
				
				objPARTBLM_USECURITY_CODE2.Name="Txt_PARTBLM_USECURITY_CODE2";
				objPARTBLM_USECURITY_CODE2.Caption=_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE2");
				oXForm.AuthObject(objPARTBLM_USECURITY_CODE2);

				objPARTBLM_USECURITY_CODE3.NEW_LINE=true;
				objPARTBLM_USECURITY_CODE3.Name="Txt_PARTBLM_USECURITY_CODE3";
				objPARTBLM_USECURITY_CODE3.Caption=_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE3");
				oXForm.AuthObject(objPARTBLM_USECURITY_CODE3);
				
				objPARTBLM_USECURITY_CODE4.Name="Txt_PARTBLM_USECURITY_CODE4";
				objPARTBLM_USECURITY_CODE4.Caption=_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE4");
				oXForm.AuthObject(objPARTBLM_USECURITY_CODE4);

				objPARTBLM_USECURITY_CODE5.NEW_LINE=true;
				objPARTBLM_USECURITY_CODE5.Name="Txt_PARTBLM_USECURITY_CODE5";
				objPARTBLM_USECURITY_CODE5.Caption=_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE5");
				oXForm.AuthObject(objPARTBLM_USECURITY_CODE5);
				
				objPARTBLM_USECURITY_CODE6.Name="Txt_PARTBLM_USECURITY_CODE6";
				objPARTBLM_USECURITY_CODE6.Caption=_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE6");
				oXForm.AuthObject(objPARTBLM_USECURITY_CODE6);

				objPARTBLM_USECURITY_RIGHT.NEW_LINE=true;
				objPARTBLM_USECURITY_RIGHT.Name="Txt_PARTBLM_USECURITY_RIGHT";
				objPARTBLM_USECURITY_RIGHT.Caption=_Captions.Caption(UID_CODE,"lbl_USECURITY_RIGHT");
				oXForm.AuthObject(objPARTBLM_USECURITY_RIGHT);
				
				// The stage caption's text is set in Render from ZZVIEW_STAGEU_CODE.
				objPARTBLM_USTAGE_CODE.NEW_LINE=false;
				objPARTBLM_USTAGE_CODE.Name="Txt_PARTBLM_USTAGE_CODE";
				objPARTBLM_USTAGE_CODE.Caption=_Captions.Caption(UID_CODE,"lbl_USTAGE_CODE");
				oXForm.AuthObject(objPARTBLM_USTAGE_CODE);

				objPARTBLM_UZADD_DATE.NEW_LINE=true;
				objPARTBLM_UZADD_DATE.Name="Txt_PARTBLM_UZADD_DATE";
				objPARTBLM_UZADD_DATE.Caption=_Captions.Caption(UID_CODE,"lbl_UZADD_DATE");
				oXForm.AuthObject(objPARTBLM_UZADD_DATE);

				objPARTBLM_UZADD_USER.Name="Txt_PARTBLM_UZADD_USER";
				objPARTBLM_UZADD_USER.Caption=_Captions.Caption(UID_CODE,"lbl_UZADD_USER");
				oXForm.AuthObject(objPARTBLM_UZADD_USER);
				
				objPARTBLM_UZCHG_DATE.NEW_LINE=true;
				objPARTBLM_UZCHG_DATE.Name="Txt_PARTBLM_UZCHG_DATE";
				objPARTBLM_UZCHG_DATE.Caption=_Captions.Caption(UID_CODE,"lbl_UZCHG_DATE");
				oXForm.AuthObject(objPARTBLM_UZCHG_DATE);

				objPARTBLM_UZCHG_USER.Name="Txt_PARTBLM_UZCHG_USER";
				objPARTBLM_UZCHG_USER.Caption=_Captions.Caption(UID_CODE,"lbl_UZCHG_USER");
				oXForm.AuthObject(objPARTBLM_UZCHG_USER);
			}
			
			// Added regardless of permission, with HIDDEN status.
			objDATA_VFS_UXDIR_CODE.Name="Txt_DATA_VFS_UXDIR_CODE";
			objDATA_VFS_UXDIR_CODE.Caption=_Captions.Caption(UID_CODE,"lbl_UXDIR_CODE");
			objDATA_VFS_UXDIR_CODE.NEW_CELL=true;
			objDATA_VFS_UXDIR_CODE.NEW_LINE=true;
			objDATA_VFS_UXDIR_CODE.Index = 102002;
			objDATA_VFS_UXDIR_CODE.STATUS_CODE = XStatusCode.HIDDEN.ToString();
			oXForm.AddObject(objDATA_VFS_UXDIR_CODE);

			//----Authority XUID
			objPARTBLM_XUID_CODE.NEW_LINE=true;
			objPARTBLM_XUID_CODE.Name="Txt_PARTBLM_XUID_CODE";
			objPARTBLM_XUID_CODE.Caption=_Captions.Caption(UID_CODE,"lbl_XUID_CODE");
			objPARTBLM_XUID_CODE.Text="UID02135A"; 
			oXForm.AuthObject(objPARTBLM_XUID_CODE);
			
			//----Screen 

			_Captions.Caption(UID_CODE,"lbl_XUID_CODE");
			// Processed after all fields, including the custom ones, have been added, and before
			// the form goes to the Window.
			oXDepend.Process();  
			oXForm.AddXDepend(oXDepend.Depends);  
			oWindow.AddWebForm(oXForm);

			// The grid shows query QID02135A, the same code stored as ZZUSQL_CODE, at 15 rows per
			// page in VIEW status.
			_WebCellsPanel.ZZMUKI_EDITION=IXLELIN_EDITION;
			_WebCellsPanel.Name="Wxf";
			_WebCellsPanel.UID_CODE=UID_CODE;
			_WebCellsPanel.USQL_CODE="QID02135A";
			_WebCellsPanel.STATUS_CODE="VIEW";
			_WebCellsPanel.IsRender=true;
			_WebCellsPanel.DbName=DbName;
			_WebCellsPanel.PageSize=15;
			_WebCellsPanel.OnInit(objHttpContext);
			// WxfLook_Up is set after the panel's own OnInit has run.
			_WebCellsPanel.WxfLook_Up=true;

			// The grid panel is attached to the Window only when it has a query code.
			if(_WebCellsPanel.USQL_CODE!="")
			{
				oWindow.AddWxfPanel(_WebCellsPanel);
			}
			oWindow.DbName=DbName;
			// Runs last, after the panels, lookup, form and grid have all been attached.
			oWindow.OnInit(objHttpContext);
		}

		/// <summary>
		/// Must follow OnInit, because it relies on Trans, the grid panel, the captions and the
		/// Window set up there. The filter inputs come from ZZWebOption and ZZLookup.
		/// </summary>
		public void Render(System.Web.UI.HtmlTextWriter objTextWriter)
		{
			// Passes the grid's view status, the stage code and the entity's ITEM_NO to the panels
			// under this screen code.
			objWebPanels.setValue(UID_CODE,"view_status",_WebCellsPanel.VIEW_STATUS);
			objWebPanels[UID_CODE,"stage"]=ZZVIEW_STAGEU_CODE;
			objWebPanels[UID_CODE,"XITEM_NO"]=_UID02135AEntity.ITEM_NO;

			// The toolbar holds the UPDATE button set, shaped by the entity's DATA_STATUS_CODE.
			// Only this toolbar's buttons reach the Window.
			dbToolbar oToolbar = new dbToolbar();
			oToolbar.BTNS_CODE	= "UPDATE;";
			oToolbar.UID_CODE 	= UID_CODE;
			oToolbar.Trans 		= Trans;
			oToolbar.DATA_STATUS_CODE=_UID02135AEntity.DATA_STATUS_CODE;
			oToolbar.Process();
			objWebBTNS=oToolbar.XWebBTNS;

			// Processes the function button set (class FUNS) for this screen and Basic_VFS.
			ZZBTNS oZZBTNS			= new ZZBTNS();
			oZZBTNS.BTNS_CODE	= "UID02135A_FUNS;Basic_VFS";
			oZZBTNS.UID_CODE 	= UID_CODE;
			oZZBTNS.BTN_CLASS_CODE = "FUNS";
			oZZBTNS.Trans 		= Trans;
			oZZBTNS.DATA_STATUS_CODE=_UID02135AEntity.DATA_STATUS_CODE;
			oZZBTNS.Process();
			if(oZZBTNS.BTNS != null)
			{
			}

			// A new ZZBTNS processes the print button set (class PRINT), which also takes the
			// stage code.
			oZZBTNS			= new ZZBTNS();
			oZZBTNS.BTNS_CODE	= "ADVANCE;UID02135A";
			oZZBTNS.UID_CODE 	= UID_CODE;
			oZZBTNS.BTN_CLASS_CODE = "PRINT";
			oZZBTNS.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
			oZZBTNS.Trans 		= Trans;
			oZZBTNS.DATA_STATUS_CODE=_UID02135AEntity.DATA_STATUS_CODE;
			oZZBTNS.Process();
			if(oZZBTNS.BTNS != null)
			{
			}
			
			oWindow.AddToolBar(objWebBTNS);

			// The stage code is shown in the stage caption and saved to the status store along
			// with the view status. OnInit reads both back on the next request.
			objPARTBLM_USTAGE_CODE.Text= ZZVIEW_STAGEU_CODE;
			_STATUS_DATA["ZZVIEW_STATUS_CODE"] = ZZVIEW_STATUS_CODE;
			_STATUS_DATA["ZZVIEW_STAGEU_CODE"] = ZZVIEW_STAGEU_CODE;	
			oWindow.VIEW_STATUS_CODE  = ZZVIEW_STATUS_CODE;
			oWindow.VIEW_STAGEU_CODE  = ZZVIEW_STAGEU_CODE;	

			//----Initialize WebPanels variable
			_WebCellsPanel.Trans		=Trans;
			_WebCellsPanel.VIEW_STATUS_CODE=ZZVIEW_STATUS_CODE;
			_WebCellsPanel.VIEW_STAGEU_CODE=ZZVIEW_STAGEU_CODE;
			_WebCellsPanel.ZZEventArgs = ZZEventArgs;
			_WebCellsPanel.Pointer_Value = _UID02135AEntity.PK_DATA;

			if(_WebCellsPanel.USQL_CODE!="")
			{
				//--------- Right Button ( Find / Find All ) function
				if(_WebOption.Text != "" && _WebLookup.Text != "") 
				{
					// Builds a list with a leading separator:
					// ";PARTBLM.ITEM_NO;PARTBLM.ITEM_NAME01;…;PARTBLM.MBC_CODE".
					String lookup_option = "";		
					lookup_option += ";PARTBLM.ITEM_NO";
					lookup_option += ";PARTBLM.ITEM_NAME01";
					lookup_option += ";PARTBLM.ITEM_NAME02";
					lookup_option += ";PARTBLM.ITEM_NAME05";
					lookup_option += ";PARTBLM.ITEM_ABBR_NAME";
					lookup_option += ";PARTBLM.ITEM_ALIAS_NAME";
					lookup_option += ";PARTBLM.UOM_CODE";
					lookup_option += ";PARTBLM.MBC_CODE";
					ZZTrace.Error(ZFILE_NAME,"lookup_xxxxxx"+_WebOption.Text);

					// Option text containing ';' is passed as a column list under the any-column
					// key. Plain ZZLOOKUP_ANY_COLUMN expands to all eight columns. Any other text
					// is one column with an empty key, so "PARTBLM.UOM_CODE" with lookup "KG"
					// gives ("", "PARTBLM.UOM_CODE", "KG").
					if( _WebOption.Text.IndexOf(";") >= 0)
					{
	               		_WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN",_WebOption.Text, _WebLookup.Text);
					}
					else
					{
						if(_WebOption.Text == "ZZLOOKUP_ANY_COLUMN")
						{
	               			_WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN",lookup_option, _WebLookup.Text);
						}
						else
						{
	             			_WebCellsPanel.AddXWhereClause("",_WebOption.Text, _WebLookup.Text);
						}
					}
				}
			
			}
			
			// Runs after the filter has been added, so the query it processes includes the filter.
			_WebCellsPanel.Process();

			// The Window receives the status store, screen code, an empty template, Trans and the
			// Exceptions list, and then renders.
			oWindow.WindowsStatus = _STATUS_DATA;
			oWindow.UID_CODE="UID02135A";
			oWindow.Template="";
			oWindow.Trans=Trans;
			oWindow.Exceptions =Exceptions;
			oWindow.Render(objTextWriter);
		}

	//---------------------Access function--------------------
		public UID02135AE Entity{
			// Replacing the entity changes what getValue shows and what Render reads for ITEM_NO,
			// DATA_STATUS_CODE and PK_DATA.
			get{
				return _UID02135AEntity;}
			set{
				_UID02135AEntity=value;}
		}
		public string ZZLookup {
			// Render uses the value set here as the grid filter value.
			get{return _WebLookup.Text;}
			set{_WebLookup.Text=value;}
		}
		public string ZZWebOption {
			// Render uses the value set here to pick the filter column or columns.
			get{return _WebOption.Text;}
			set{_WebOption.Text=value;}
		}
		public WebPanels ZZPanels {
			get{return objWebPanels;}
			set{objWebPanels=value;}
		}
		public string DbName {
			// OnInit overwrites this value with ZZGeneral.DbName().
			get{return _DbName;}
			set{_DbName=value;}
		}
		public string ZZLiveBlock
		{
			// OnInit overwrites this from the status store before using it to find the logon id.
			get{return _ZZLiveBlock ;}
			set{_ZZLiveBlock =value;}
		}
		public string ZZLOGON_ID
		{
			// OnInit fills this from the live block. It is used for the SECURITY_CODE access
			// check.
			get{return _ZZLOGON_ID;}
			set{_ZZLOGON_ID =value;}
		}
		public string ZZEventOpts
		{
			get{return _ZZEventOpts;}
			set{_ZZEventOpts =value;}
		}
		public string ZZVIEW_STATUS_CODE
		{
			// Loaded from the status store in OnInit and written back to it in Render.
			get{return _ZZVIEW_STATUS_CODE;}
			set{_ZZVIEW_STATUS_CODE =value;}
		}
		public string ZZVIEW_STAGEU_CODE
		{
			// Loaded in OnInit. Render uses it for the stage caption, the print buttons, the
			// Window, the grid and the status store.
			get{return _ZZVIEW_STAGEU_CODE;}
			set{_ZZVIEW_STAGEU_CODE =value;}
		}
		public string ZZEventStatus
		{
			get{return _ZZEventStatus;}
			set{_ZZEventStatus =value;}
		}
		public string ZZEventStage
		{
			get{return _ZZEventStage;}
			set{_ZZEventStage =value;}
		}
		public string ZZEventArgs
		{
			// Loaded in OnInit and passed to the grid in Render.
			get{return _ZZEventArgs;}
			set{_ZZEventArgs =value;}
		}
		public string LOGON_LANG
		{
			// OnInit takes this from the status store, or from the live block when that is empty,
			// and passes it to the Window.
			get{return _LOGON_LANG;}
			set{_LOGON_LANG =value;}
		}

		public string ATVT_CODE
		{
			get{return _ATVT_CODE;}
			set{_ATVT_CODE =value;}
		}
		public string DATA_STATUS_CODE
		{
			get{return _DATA_STATUS_CODE;}
			set{_DATA_STATUS_CODE =value;}
		}
		//----End Access block
	}
}
