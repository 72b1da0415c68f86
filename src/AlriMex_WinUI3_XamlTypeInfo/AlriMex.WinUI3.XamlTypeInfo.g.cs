namespace AlriMex.WinUI3.AlriMex_WinUI3_XamlTypeInfo
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text;
    using global::Microsoft.UI.Xaml;
    using global::Microsoft.UI.Xaml.Controls;
    using global::Microsoft.UI.Xaml.Controls.Primitives;
    using global::Microsoft.UI.Xaml.Data;
    using global::Microsoft.UI.Xaml.Input;
    using global::Microsoft.UI.Xaml.Media;
    using global::Microsoft.UI.Xaml.Media.Animation;
    using global::Microsoft.UI.Xaml.Navigation;
    using global::Windows.UI.Text;
    using global::Microsoft.UI.Xaml.Markup;
    using global::Microsoft.UI.Xaml.Resources;
    using global::Microsoft.UI.Xaml.Shapes;
    using global::Microsoft.UI.Xaml.XamlTypeInfo;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2408")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal partial class XamlTypeInfoProvider
    {
        private string[] _typeNameTable;
        private global::System.Type[] _typeTable;
        private List<IXamlMetadataProvider> _otherProviders;
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType result;
            lock (_xamlTypeCacheByType)
            {
                if (_xamlTypeCacheByType.TryGetValue(type, out result))
                {
                    return result;
                }
                int typeIndex = LookupTypeIndexByType(type);
                if (typeIndex!=-1)
                {
                    result = CreateXamlType(typeIndex);
                }
                // is user type stub
                var utResult = result as XamlUserType;
                if ((result == null)||
                    ((utResult!=null)&&
                     (utResult.IsReturnTypeStub && !utResult.IsLocalType)))
                {
                    //for user defined types check other metadata providers
                    global::Microsoft.UI.Xaml.Markup.IXamlType otherResult = CheckOtherMetadataProvidersForType(type);
                    if (otherResult!=null)
                    {
                        // if we have otherResults, but no result, set it to otherResult
                        // if we have result & otherResult - pick not a ReturnTypeStub;
                        if (otherResult.IsConstructible || (result == null))
                        {
                            result = otherResult;
                        }
                    }
                }
                if (result!=null)
                {
                    // reverse lookups are always by full type name
                    _xamlTypeCacheByName.Add(result.FullName, result);
                    // forward lookups are sometimes by CLR type (all user type, often system)
                    _xamlTypeCacheByType.Add(result.UnderlyingType, result);
                }
            }
            return result;
        }
        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (String.IsNullOrEmpty(typeName))
            {
                return null;
            }
            global::Microsoft.UI.Xaml.Markup.IXamlType result;
            lock (_xamlTypeCacheByType)
            {
                // xaml types are reverse always cached by name
                if (_xamlTypeCacheByName.TryGetValue(typeName, out result))
                {
                    return result;
                }
                int typeIndex = LookupTypeIndexByName(typeName);
                if (typeIndex!=-1)
                {
                    result = CreateXamlType(typeIndex);
                }
                // is it stub (all user types are)
                var utResult = result as XamlUserType;
                if ((result == null) ||
                    ((utResult != null) && 
                    (utResult.IsReturnTypeStub && !utResult.IsLocalType)))
                {
                    // for user defined types check other metadata providers
                    global::Microsoft.UI.Xaml.Markup.IXamlType otherResult = CheckOtherMetadataProvidersForName(typeName);
                    if (otherResult != null)
                    {
                        // if we have otherResults, but no result, set it to otherResult
                        // if we have result & otherResult - pick not a ReturnTypeStub;
                        if (otherResult.IsConstructible || (result == null))
                        {
                            result = otherResult;
                        }
                    }
                }
                if (result != null)
                {
                    // reverse lookups are always by full type name
                    _xamlTypeCacheByName.Add(result.FullName, result);
                    // forward lookups are sometimes by CLR type (all user type, often system)
                    _xamlTypeCacheByType.Add(result.UnderlyingType, result);
                }
            }
            return result;
        }
        public global::Microsoft.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (String.IsNullOrEmpty(longMemberName))
            {
                return null;
            }
            global::Microsoft.UI.Xaml.Markup.IXamlMember result;
            lock (_xamlMembers)
            {
                if (_xamlMembers.TryGetValue(longMemberName, out result))
                {
                    return result;
                }
                result = CreateXamlMember(longMemberName);
                if (result != null)
                {
                    _xamlMembers.Add(longMemberName, result);
                }
            }
            return result;
        }

        private void InitTypeTables()
        {
            _typeNameTable = new string[65];
            _typeNameTable[0] = "Microsoft.UI.Xaml.Controls.XamlControlsResources";
            _typeNameTable[1] = "Microsoft.UI.Xaml.ResourceDictionary";
            _typeNameTable[2] = "Object";
            _typeNameTable[3] = "Boolean";
            _typeNameTable[4] = "Microsoft.UI.Xaml.Controls.Button";
            _typeNameTable[5] = "AlriMex.WinUI3.Services.StringsProvider";
            _typeNameTable[6] = "String";
            _typeNameTable[7] = "Microsoft.UI.Xaml.Controls.NavigationView";
            _typeNameTable[8] = "Microsoft.UI.Xaml.Controls.ContentControl";
            _typeNameTable[9] = "Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible";
            _typeNameTable[10] = "System.Enum";
            _typeNameTable[11] = "System.ValueType";
            _typeNameTable[12] = "Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode";
            _typeNameTable[13] = "Double";
            _typeNameTable[14] = "System.Collections.Generic.IList`1<Object>";
            _typeNameTable[15] = "Microsoft.UI.Xaml.Controls.AutoSuggestBox";
            _typeNameTable[16] = "Microsoft.UI.Xaml.UIElement";
            _typeNameTable[17] = "Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode";
            _typeNameTable[18] = "Microsoft.UI.Xaml.DataTemplate";
            _typeNameTable[19] = "Microsoft.UI.Xaml.Style";
            _typeNameTable[20] = "Microsoft.UI.Xaml.Controls.StyleSelector";
            _typeNameTable[21] = "Microsoft.UI.Xaml.Controls.DataTemplateSelector";
            _typeNameTable[22] = "Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode";
            _typeNameTable[23] = "Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus";
            _typeNameTable[24] = "Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled";
            _typeNameTable[25] = "Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings";
            _typeNameTable[26] = "Microsoft.UI.Xaml.DependencyObject";
            _typeNameTable[27] = "Microsoft.UI.Xaml.Controls.NavigationViewItem";
            _typeNameTable[28] = "Microsoft.UI.Xaml.Controls.NavigationViewItemBase";
            _typeNameTable[29] = "Microsoft.UI.Xaml.Controls.IconElement";
            _typeNameTable[30] = "Microsoft.UI.Xaml.Controls.InfoBadge";
            _typeNameTable[31] = "Microsoft.UI.Xaml.Controls.Control";
            _typeNameTable[32] = "AlriMex.WinUI3.MainWindow";
            _typeNameTable[33] = "Microsoft.UI.Xaml.Window";
            _typeNameTable[34] = "AlriMex.WinUI3.Views.BlacklistPage";
            _typeNameTable[35] = "Microsoft.UI.Xaml.Controls.Page";
            _typeNameTable[36] = "Microsoft.UI.Xaml.Controls.UserControl";
            _typeNameTable[37] = "System.Collections.ObjectModel.ObservableCollection`1<AlriMex.WinUI3.Models.BlacklistItem>";
            _typeNameTable[38] = "System.Collections.ObjectModel.Collection`1<AlriMex.WinUI3.Models.BlacklistItem>";
            _typeNameTable[39] = "AlriMex.WinUI3.Models.BlacklistItem";
            _typeNameTable[40] = "System.DateTime";
            _typeNameTable[41] = "Microsoft.UI.Xaml.Visibility";
            _typeNameTable[42] = "AlriMex.WinUI3.Views.FilesPage";
            _typeNameTable[43] = "System.Collections.ObjectModel.ObservableCollection`1<AlriMex.WinUI3.Views.FileSystemItem>";
            _typeNameTable[44] = "System.Collections.ObjectModel.Collection`1<AlriMex.WinUI3.Views.FileSystemItem>";
            _typeNameTable[45] = "AlriMex.WinUI3.Views.FileSystemItem";
            _typeNameTable[46] = "AlriMex.WinUI3.Views.HomePage";
            _typeNameTable[47] = "AlriMex.WinUI3.Views.SafeStartPage";
            _typeNameTable[48] = "Microsoft.UI.Xaml.Controls.NumberBox";
            _typeNameTable[49] = "Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode";
            _typeNameTable[50] = "Windows.Globalization.NumberFormatting.INumberFormatter2";
            _typeNameTable[51] = "Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase";
            _typeNameTable[52] = "Microsoft.UI.Xaml.Media.SolidColorBrush";
            _typeNameTable[53] = "Microsoft.UI.Xaml.TextReadingOrder";
            _typeNameTable[54] = "Microsoft.UI.Xaml.Controls.NumberBoxValidationMode";
            _typeNameTable[55] = "AlriMex.WinUI3.Views.SettingsPage";
            _typeNameTable[56] = "AlriMex.WinUI3.ViewModels.SettingsViewModel";
            _typeNameTable[57] = "AlriMex.WinUI3.Views.ShortcutsPage";
            _typeNameTable[58] = "System.Collections.ObjectModel.ObservableCollection`1<AlriMex.WinUI3.Views.ShortcutItemViewModel>";
            _typeNameTable[59] = "System.Collections.ObjectModel.Collection`1<AlriMex.WinUI3.Views.ShortcutItemViewModel>";
            _typeNameTable[60] = "AlriMex.WinUI3.Views.ShortcutItemViewModel";
            _typeNameTable[61] = "AlriMex.WinUI3.Models.CustomShortcut";
            _typeNameTable[62] = "Microsoft.UI.Xaml.Controls.TreeViewNode";
            _typeNameTable[63] = "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>";
            _typeNameTable[64] = "Int32";

            _typeTable = new global::System.Type[65];
            _typeTable[0] = typeof(global::Microsoft.UI.Xaml.Controls.XamlControlsResources);
            _typeTable[1] = typeof(global::Microsoft.UI.Xaml.ResourceDictionary);
            _typeTable[2] = typeof(global::System.Object);
            _typeTable[3] = typeof(global::System.Boolean);
            _typeTable[4] = typeof(global::Microsoft.UI.Xaml.Controls.Button);
            _typeTable[5] = typeof(global::AlriMex.WinUI3.Services.StringsProvider);
            _typeTable[6] = typeof(global::System.String);
            _typeTable[7] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationView);
            _typeTable[8] = typeof(global::Microsoft.UI.Xaml.Controls.ContentControl);
            _typeTable[9] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible);
            _typeTable[10] = typeof(global::System.Enum);
            _typeTable[11] = typeof(global::System.ValueType);
            _typeTable[12] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode);
            _typeTable[13] = typeof(global::System.Double);
            _typeTable[14] = typeof(global::System.Collections.Generic.IList<object>);
            _typeTable[15] = typeof(global::Microsoft.UI.Xaml.Controls.AutoSuggestBox);
            _typeTable[16] = typeof(global::Microsoft.UI.Xaml.UIElement);
            _typeTable[17] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode);
            _typeTable[18] = typeof(global::Microsoft.UI.Xaml.DataTemplate);
            _typeTable[19] = typeof(global::Microsoft.UI.Xaml.Style);
            _typeTable[20] = typeof(global::Microsoft.UI.Xaml.Controls.StyleSelector);
            _typeTable[21] = typeof(global::Microsoft.UI.Xaml.Controls.DataTemplateSelector);
            _typeTable[22] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode);
            _typeTable[23] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus);
            _typeTable[24] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled);
            _typeTable[25] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings);
            _typeTable[26] = typeof(global::Microsoft.UI.Xaml.DependencyObject);
            _typeTable[27] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItem);
            _typeTable[28] = typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase);
            _typeTable[29] = typeof(global::Microsoft.UI.Xaml.Controls.IconElement);
            _typeTable[30] = typeof(global::Microsoft.UI.Xaml.Controls.InfoBadge);
            _typeTable[31] = typeof(global::Microsoft.UI.Xaml.Controls.Control);
            _typeTable[32] = typeof(global::AlriMex.WinUI3.MainWindow);
            _typeTable[33] = typeof(global::Microsoft.UI.Xaml.Window);
            _typeTable[34] = typeof(global::AlriMex.WinUI3.Views.BlacklistPage);
            _typeTable[35] = typeof(global::Microsoft.UI.Xaml.Controls.Page);
            _typeTable[36] = typeof(global::Microsoft.UI.Xaml.Controls.UserControl);
            _typeTable[37] = typeof(global::System.Collections.ObjectModel.ObservableCollection<AlriMex.WinUI3.Models.BlacklistItem>);
            _typeTable[38] = typeof(global::System.Collections.ObjectModel.Collection<AlriMex.WinUI3.Models.BlacklistItem>);
            _typeTable[39] = typeof(global::AlriMex.WinUI3.Models.BlacklistItem);
            _typeTable[40] = typeof(global::System.DateTime);
            _typeTable[41] = typeof(global::Microsoft.UI.Xaml.Visibility);
            _typeTable[42] = typeof(global::AlriMex.WinUI3.Views.FilesPage);
            _typeTable[43] = typeof(global::System.Collections.ObjectModel.ObservableCollection<AlriMex.WinUI3.Views.FileSystemItem>);
            _typeTable[44] = typeof(global::System.Collections.ObjectModel.Collection<AlriMex.WinUI3.Views.FileSystemItem>);
            _typeTable[45] = typeof(global::AlriMex.WinUI3.Views.FileSystemItem);
            _typeTable[46] = typeof(global::AlriMex.WinUI3.Views.HomePage);
            _typeTable[47] = typeof(global::AlriMex.WinUI3.Views.SafeStartPage);
            _typeTable[48] = typeof(global::Microsoft.UI.Xaml.Controls.NumberBox);
            _typeTable[49] = typeof(global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode);
            _typeTable[50] = typeof(global::Windows.Globalization.NumberFormatting.INumberFormatter2);
            _typeTable[51] = typeof(global::Microsoft.UI.Xaml.Controls.Primitives.FlyoutBase);
            _typeTable[52] = typeof(global::Microsoft.UI.Xaml.Media.SolidColorBrush);
            _typeTable[53] = typeof(global::Microsoft.UI.Xaml.TextReadingOrder);
            _typeTable[54] = typeof(global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode);
            _typeTable[55] = typeof(global::AlriMex.WinUI3.Views.SettingsPage);
            _typeTable[56] = typeof(global::AlriMex.WinUI3.ViewModels.SettingsViewModel);
            _typeTable[57] = typeof(global::AlriMex.WinUI3.Views.ShortcutsPage);
            _typeTable[58] = typeof(global::System.Collections.ObjectModel.ObservableCollection<AlriMex.WinUI3.Views.ShortcutItemViewModel>);
            _typeTable[59] = typeof(global::System.Collections.ObjectModel.Collection<AlriMex.WinUI3.Views.ShortcutItemViewModel>);
            _typeTable[60] = typeof(global::AlriMex.WinUI3.Views.ShortcutItemViewModel);
            _typeTable[61] = typeof(global::AlriMex.WinUI3.Models.CustomShortcut);
            _typeTable[62] = typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode);
            _typeTable[63] = typeof(global::System.Collections.Generic.IList<Microsoft.UI.Xaml.Controls.TreeViewNode>);
            _typeTable[64] = typeof(global::System.Int32);
        }
        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable==null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeNameTable.Length; i++)
            {
                if (string.CompareOrdinal(_typeNameTable[i], typeName) == 0)
                {
                    return i;
                }
            }
            return -1;
        }
        private int LookupTypeIndexByType(global::System.Type type)
        {
            if (_typeTable==null)
            {
                InitTypeTables();
            }
            for (int i=0; i<_typeTable.Length; i++)
            {
                if (type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }
        private object Activate_0_XamlControlsResources() { return new global::Microsoft.UI.Xaml.Controls.XamlControlsResources(); }
        private object Activate_5_StringsProvider() { return new global::AlriMex.WinUI3.Services.StringsProvider(); }
        private object Activate_7_NavigationView() { return new global::Microsoft.UI.Xaml.Controls.NavigationView(); }
        private object Activate_25_NavigationViewTemplateSettings() { return new global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings(); }
        private object Activate_27_NavigationViewItem() { return new global::Microsoft.UI.Xaml.Controls.NavigationViewItem(); }
        private object Activate_30_InfoBadge() { return new global::Microsoft.UI.Xaml.Controls.InfoBadge(); }
        private object Activate_32_MainWindow() { return new global::AlriMex.WinUI3.MainWindow(); }
        private object Activate_34_BlacklistPage() { return new global::AlriMex.WinUI3.Views.BlacklistPage(); }
        private object Activate_37_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::AlriMex.WinUI3.Models.BlacklistItem>(); }
        private object Activate_38_Collection() { return new global::System.Collections.ObjectModel.Collection<global::AlriMex.WinUI3.Models.BlacklistItem>(); }
        private object Activate_39_BlacklistItem() { return new global::AlriMex.WinUI3.Models.BlacklistItem(); }
        private object Activate_42_FilesPage() { return new global::AlriMex.WinUI3.Views.FilesPage(); }
        private object Activate_43_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::AlriMex.WinUI3.Views.FileSystemItem>(); }
        private object Activate_44_Collection() { return new global::System.Collections.ObjectModel.Collection<global::AlriMex.WinUI3.Views.FileSystemItem>(); }
        private object Activate_46_HomePage() { return new global::AlriMex.WinUI3.Views.HomePage(); }
        private object Activate_47_SafeStartPage() { return new global::AlriMex.WinUI3.Views.SafeStartPage(); }
        private object Activate_48_NumberBox() { return new global::Microsoft.UI.Xaml.Controls.NumberBox(); }
        private object Activate_55_SettingsPage() { return new global::AlriMex.WinUI3.Views.SettingsPage(); }
        private object Activate_56_SettingsViewModel() { return new global::AlriMex.WinUI3.ViewModels.SettingsViewModel(); }
        private object Activate_57_ShortcutsPage() { return new global::AlriMex.WinUI3.Views.ShortcutsPage(); }
        private object Activate_58_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<global::AlriMex.WinUI3.Views.ShortcutItemViewModel>(); }
        private object Activate_59_Collection() { return new global::System.Collections.ObjectModel.Collection<global::AlriMex.WinUI3.Views.ShortcutItemViewModel>(); }
        private object Activate_61_CustomShortcut() { return new global::AlriMex.WinUI3.Models.CustomShortcut(); }
        private object Activate_62_TreeViewNode() { return new global::Microsoft.UI.Xaml.Controls.TreeViewNode(); }
        private void MapAdd_0_XamlControlsResources(object instance, object key, object item)
        {
            global::System.Collections.Generic.IDictionary<object, object> collection = (global::System.Collections.Generic.IDictionary<object, object>)instance;
            object key_cast = (object)key;
            object item_cast = (object)item;
            collection.Add(key_cast, item_cast);
        }
        private void VectorAdd_14_IList(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<object> collection = (global::System.Collections.Generic.ICollection<object>)instance;
            object item_cast = (object)item;
            collection.Add(item_cast);
        }
        private void VectorAdd_37_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::AlriMex.WinUI3.Models.BlacklistItem> collection = (global::System.Collections.Generic.ICollection<global::AlriMex.WinUI3.Models.BlacklistItem>)instance;
            global::AlriMex.WinUI3.Models.BlacklistItem item_cast = (global::AlriMex.WinUI3.Models.BlacklistItem)item;
            collection.Add(item_cast);
        }
        private void VectorAdd_38_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::AlriMex.WinUI3.Models.BlacklistItem> collection = (global::System.Collections.Generic.ICollection<global::AlriMex.WinUI3.Models.BlacklistItem>)instance;
            global::AlriMex.WinUI3.Models.BlacklistItem item_cast = (global::AlriMex.WinUI3.Models.BlacklistItem)item;
            collection.Add(item_cast);
        }
        private void VectorAdd_43_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::AlriMex.WinUI3.Views.FileSystemItem> collection = (global::System.Collections.Generic.ICollection<global::AlriMex.WinUI3.Views.FileSystemItem>)instance;
            global::AlriMex.WinUI3.Views.FileSystemItem item_cast = (global::AlriMex.WinUI3.Views.FileSystemItem)item;
            collection.Add(item_cast);
        }
        private void VectorAdd_44_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::AlriMex.WinUI3.Views.FileSystemItem> collection = (global::System.Collections.Generic.ICollection<global::AlriMex.WinUI3.Views.FileSystemItem>)instance;
            global::AlriMex.WinUI3.Views.FileSystemItem item_cast = (global::AlriMex.WinUI3.Views.FileSystemItem)item;
            collection.Add(item_cast);
        }
        private void VectorAdd_58_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::AlriMex.WinUI3.Views.ShortcutItemViewModel> collection = (global::System.Collections.Generic.ICollection<global::AlriMex.WinUI3.Views.ShortcutItemViewModel>)instance;
            global::AlriMex.WinUI3.Views.ShortcutItemViewModel item_cast = (global::AlriMex.WinUI3.Views.ShortcutItemViewModel)item;
            collection.Add(item_cast);
        }
        private void VectorAdd_59_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::AlriMex.WinUI3.Views.ShortcutItemViewModel> collection = (global::System.Collections.Generic.ICollection<global::AlriMex.WinUI3.Views.ShortcutItemViewModel>)instance;
            global::AlriMex.WinUI3.Views.ShortcutItemViewModel item_cast = (global::AlriMex.WinUI3.Views.ShortcutItemViewModel)item;
            collection.Add(item_cast);
        }
        private void VectorAdd_63_IList(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode> collection = (global::System.Collections.Generic.ICollection<global::Microsoft.UI.Xaml.Controls.TreeViewNode>)instance;
            global::Microsoft.UI.Xaml.Controls.TreeViewNode item_cast = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)item;
            collection.Add(item_cast);
        }
    }
}
