using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriNia.Basics;
using Cpl_Net;
using Cysator_Net;

namespace SolriNia.Dialoge
{
public partial class CysatorFrontPlusDlg:CplForm {
/// <summary>
/// Opens the front object data and the build data anew on each call and closes both at the end, so
/// no file pointer is kept between events.
/// </summary>
private void transomAction(string key) {
// Returns at once while transomDefaults is refilling the controls, so values it sets are not
// handled as user edits.
if(m_defaults_is_running)return;
Ename en_dta=new Ename();
DtaFilePointer dta_parm=new DtaFilePointer();
// The front data is opened only when editObj yields an object; otherwise dta_parm stays a new,
// unopened pointer.
if(Cpl_Net.Main.editObj(out en_dta,"FRONT"))dta_parm=DtaFilePointer.open(DtaType.kObject,Cpl_Net.DtaFilePointer.kReadWrite,en_dta,null);
Ename en_build_dta=new Ename();
Cpl_Net.Main.cfgGet(new object[]{"*FRONT*","BUILD"},out en_build_dta);
DtaFilePointer dta_build=new DtaFilePointer();
if(!Ename.isNullOrEmpty(en_build_dta))dta_build=DtaFilePointer.open(DtaType.kObject,Cpl_Net.DtaFilePointer.kReadWrite,en_build_dta,null);
// The existing renumber prefixes, used by the prefix branches below to avoid taking a prefix
// already in use.
string[] prefix=buildRenumberPrefix(dta_build);

DataItem all=transomTypes(dta_parm);
bool is_key=false,is_int=false;
object tmp="";
// The type is first read as a key; only if that read fails is it read again with an int default,
// and is_int records whether that second read succeeded.
is_key=Cpl_Net.Main.cfgGet(new object[]{"*FRONT*","TRANSOM","TYPE"},out tmp);
if(!is_key){
tmp=0;
is_int=Cpl_Net.Main.cfgGet(new object[]{"*FRONT*","TRANSOM","TYPE"},out tmp);
}//if(!is_key){
object[] transom=new object[0];
if(all!=null)all.getKeyList(out transom);
// A stored type that is not among the known types is replaced by the first known type, and is_int
// then follows its real type; with no known types, tmp keeps what was read.
if(transom.Length>0 && Array.IndexOf(transom,tmp)==-1){tmp=transom[0];is_int=tmp is int;}
Ename en_tmp=new Ename();
Ename en_tmp1=new Ename();
DataItem dta_bar=new DataItem();
DataItem dta_glazing=new DataItem();
// Integer types live under TRANSOM/DIFFER/<n>, named types directly under TRANSOM/<type>.
if(is_int){
dta_parm.get(new object[]{"TRANSOM","DIFFER",tmp,"BAR","OBJ"},out en_tmp);
dta_bar=dta_parm.get(new object[]{"TRANSOM","DIFFER",tmp,"BAR","PARM"});
dta_parm.get(new object[]{"TRANSOM","DIFFER",tmp,"GLAZING","OBJ"},out en_tmp1);
dta_glazing=dta_parm.get(new object[]{"TRANSOM","DIFFER",tmp,"GLAZING","PARM"});
}else{
dta_parm.get(new object[]{"TRANSOM",tmp,"BAR","OBJ"},out en_tmp);
dta_bar=dta_parm.get(new object[]{"TRANSOM",tmp,"BAR","PARM"});
dta_parm.get(new object[]{"TRANSOM",tmp,"GLAZING","OBJ"},out en_tmp1);
dta_glazing=dta_parm.get(new object[]{"TRANSOM",tmp,"GLAZING","PARM"});
}//}else{
if(key=="transomType"){
int ind=transomTypeLb.SelectedIndex;
object[] transomArr=new object[0];
if(all!=null)all.getKeyList(out transomArr);
// The list box index maps to the key list because transomDefaults adds the items in that same key
// order.
object n=transomArr[ind];
if(n!=tmp){
Cpl_Net.Main.cfgSet(new object[]{"*FRONT*","TRANSOM","TYPE"},n);
transomDefaults();
}
}//if(key=="transomType"){
else if(key=="isBar"){
DataItem bar=null;
if(isBarTransomTabChk.Checked){
// With no bar stored for this type, the dialog starts from the bar last picked anywhere.
if(Ename.isNullOrEmpty(en_tmp)){
Cpl_Net.Main.cfgGet(new object[]{"*FRONT*","LAST_OBJ","BAR"},out en_tmp);
}//if(Ename.isNullOrEmpty(en_tmp)){
Ename t=new Ename();
// An empty result means nothing was picked, and then nothing is stored.
t=LspDlg.ObjSelect("BAR",en_tmp,Handle.ToInt32());
if(!Ename.isNullOrEmpty(t)){
bar=cysator.barParmGet(t);
Cpl_Net.Main.cfgSet(new object[]{"*FRONT*","LAST_OBJ","BAR"},t);
if(is_int){
dta_parm.lobjSet(new object[]{"TRANSOM","DIFFER",tmp,"BAR","OBJ"},t);
dta_parm.lobjSet(new object[]{"TRANSOM","DIFFER",tmp,"BAR","PARM"},bar);
}else{
dta_parm.lobjSet(new object[]{"TRANSOM",tmp,"BAR","OBJ"},t);
dta_parm.lobjSet(new object[]{"TRANSOM",tmp,"BAR","PARM"},bar);
}//}else{
}//if(!Ename.isNullOrEmpty(t)){
}else{
// Unchecking removes both the object and its parameters for this type.
if(is_int){
dta_parm.lobjSet(new object[]{"TRANSOM","DIFFER",tmp,"BAR","OBJ"},null);
dta_parm.lobjSet(new object[]{"TRANSOM","DIFFER",tmp,"BAR","PARM"},null);
}else{
dta_parm.lobjSet(new object[]{"TRANSOM",tmp,"BAR","OBJ"},null);
dta_parm.lobjSet(new object[]{"TRANSOM",tmp,"BAR","PARM"},null);
}//}else{
}//}else{
// Always refreshes, so after a cancelled pick the checkbox returns to match the stored data.
transomDefaults();
}/*else if(key=="isBar")*/else if(key=="barEdit"){
// Unlike isBar, the dialog starts from the current bar only, the last-picked memory is not
// updated, and the tab refreshes only when a bar was picked.
DataItem bar=null;
Ename t=new Ename();
t=LspDlg.ObjSelect("BAR",en_tmp,Handle.ToInt32());
if(!Ename.isNullOrEmpty(t)){
bar=cysator.barParmGet(t);
if(is_int){
dta_parm.lobjSet(new object[]{"TRANSOM","DIFFER",tmp,"BAR","OBJ"},t);
dta_parm.lobjSet(new object[]{"TRANSOM","DIFFER",tmp,"BAR","PARM"},bar);
}else{
dta_parm.lobjSet(new object[]{"TRANSOM",tmp,"BAR","OBJ"},t);
dta_parm.lobjSet(new object[]{"TRANSOM",tmp,"BAR","PARM"},bar);
}//}else{
transomDefaults();
}//if(!Ename.isNullOrEmpty(t)){
}/*else if(key=="barEdit")*/else if(key=="isGlazing"){
DataItem bar=null;
if(isGlazingTransomTabChk.Checked){
if(Ename.isNullOrEmpty(en_tmp1)){
Cpl_Net.Main.cfgGet(new object[]{"*FRONT*","LAST_OBJ","GLAZING"},out en_tmp1);
}//if(Ename.isNullOrEmpty(en_tmp1)){
Ename t=new Ename();
// Glazing is chosen through the same "BAR" selection, and its parameters are read with barParmGet.
t=LspDlg.ObjSelect("BAR",en_tmp1,Handle.ToInt32());
if(!Ename.isNullOrEmpty(t)){
bar=cysator.barParmGet(t);
Cpl_Net.Main.cfgSet(new object[]{"*FRONT*","LAST_OBJ","GLAZING"},t);
if(is_int){
dta_parm.lobjSet(new object[]{"TRANSOM","DIFFER",tmp,"GLAZING","OBJ"},t);
dta_parm.lobjSet(new object[]{"TRANSOM","DIFFER",tmp,"GLAZING","PARM"},bar);
}else{
dta_parm.lobjSet(new object[]{"TRANSOM",tmp,"GLAZING","OBJ"},t);
dta_parm.lobjSet(new object[]{"TRANSOM",tmp,"GLAZING","PARM"},bar);
}//}else{
}//if(!Ename.isNullOrEmpty(t)){
}else{
if(is_int){
dta_parm.lobjSet(new object[]{"TRANSOM","DIFFER",tmp,"GLAZING","OBJ"},null);
dta_parm.lobjSet(new object[]{"TRANSOM","DIFFER",tmp,"GLAZING","PARM"},null);
}else{
dta_parm.lobjSet(new object[]{"TRANSOM",tmp,"GLAZING","OBJ"},null);
dta_parm.lobjSet(new object[]{"TRANSOM",tmp,"GLAZING","PARM"},null);
}//}else{
}//}else{
transomDefaults();
}/*else if(key=="isGlazing")*/else if(key=="glazingEdit"){
DataItem bar=null;
Ename t=new Ename();
t=LspDlg.ObjSelect("BAR",en_tmp1,Handle.ToInt32());
if(!Ename.isNullOrEmpty(t)){
bar=cysator.barParmGet(t);
if(is_int){
dta_parm.lobjSet(new object[]{"TRANSOM","DIFFER",tmp,"GLAZING","OBJ"},t);
dta_parm.lobjSet(new object[]{"TRANSOM","DIFFER",tmp,"GLAZING","PARM"},bar);
}else{
dta_parm.lobjSet(new object[]{"TRANSOM",tmp,"GLAZING","OBJ"},t);
dta_parm.lobjSet(new object[]{"TRANSOM",tmp,"GLAZING","PARM"},bar);
}//}else{
transomDefaults();
}//if(!Ename.isNullOrEmpty(t)){
}/*else if(key=="glazingEdit")*/else if(key=="barPrefix"){
string p
;string prev;
// The next prefix is the box text run through strIncrement; it falls back to the stored prefix p
// if the result is empty or is held by another prefix. For example, with prefix {"A","B"}, p "A"
// and a result of "B", "B" belongs to another prefix, so "A" stays.
dta_build.lobjGet(new object[]{"RENUMBER","TRANSOM","BAR","PREFIX"},out p);
prev=barPrefixTransomTabTb.Text.Trim();
Cpl_Net.Main.strIncrement(ref prev);
prev=""==prev? p:prev;
prev=CplArray.Contains(CplArray.Remove(prefix,p),prev)? p:prev;
barPrefixTransomTabTb.Text=prev;
dta_build.lobjSet(new object[]{"RENUMBER","TRANSOM","BAR","PREFIX"},prev);
}/*else if(key=="barPrefix")*/else if(key=="glazingPrefix"){
string p
;string prev;
// Same rule as the bar prefix, applied to the glazing prefix path.
dta_build.lobjGet(new object[]{"RENUMBER","TRANSOM","GLAZING","PREFIX"},out p);
prev=glazingPrefixTransomTabTb.Text.Trim();
Cpl_Net.Main.strIncrement(ref prev);
prev=""==prev? p:prev;
prev=CplArray.Contains(CplArray.Remove(prefix,p),prev)? p:prev;
glazingPrefixTransomTabTb.Text=prev;
dta_build.lobjSet(new object[]{"RENUMBER","TRANSOM","GLAZING","PREFIX"},prev);
}/*else if(key=="glazingPrefix")*/
// Both pointers are closed on every path, including keys that match no branch.
DtaFilePointer.close(out dta_build);
DtaFilePointer.close(out dta_parm);
}
/// <summary>
/// Rebuilds the whole transom tab from the stored data; it is called after each change that
/// transomAction commits.
/// </summary>
private void transomDefaults(){
// Raised until the end so that control events fired below return early in transomAction.
m_defaults_is_running=true;
Ename en_dta=new Ename();
DtaFilePointer dta_parm=new DtaFilePointer();
if(Cpl_Net.Main.editObj(out en_dta,"FRONT"))dta_parm=DtaFilePointer.open(DtaType.kObject,Cpl_Net.DtaFilePointer.kReadWrite,en_dta,null);
Ename en_build_dta=new Ename();
Cpl_Net.Main.cfgGet(new object[]{"*FRONT*","BUILD"},out en_build_dta);
DtaFilePointer dta_build=new DtaFilePointer();
if(!Ename.isNullOrEmpty(en_build_dta))dta_build=DtaFilePointer.open(DtaType.kObject,Cpl_Net.DtaFilePointer.kReadWrite,en_build_dta,null);
DataItem all=transomTypes(dta_parm);
bool is_key=false,is_int=false;
object tmp="";
is_key=Cpl_Net.Main.cfgGet(new object[]{"*FRONT*","TRANSOM","TYPE"},out tmp);
if(!is_key){
tmp=0;
is_int=Cpl_Net.Main.cfgGet(new object[]{"*FRONT*","TRANSOM","TYPE"},out tmp);
}//if(!is_key){
object[] transom=new object[0];
if(all!=null)all.getKeyList(out transom);
if(transom.Length>0 && Array.IndexOf(transom,tmp)==-1){tmp=transom[0];is_int=tmp is int;}
// Writes the resolved type back so the configuration matches what the tab shows.
Cpl_Net.Main.cfgSet(new object[]{"*FRONT*","TRANSOM","TYPE"},tmp);
string t="";
dta_build.lobjGet(new object[]{"RENUMBER","TRANSOM","BAR","PREFIX"},out t);
barPrefixTransomTabTb.Text=t;
string ts="";
dta_build.lobjGet(new object[]{"RENUMBER","TRANSOM","GLAZING","PREFIX"},out ts);
glazingPrefixTransomTabTb.Text=ts;
// Items are added in key order, which transomAction relies on to map the selected index back to a
// key.
transomTypeLb.Items.Clear();
transom=new object[0];
if(all!=null)all.getKeyList(out transom);
foreach(object n in transom){
string str="";
all.get(n,out str);
bool is_bar=false;
Ename en_bar=new Ename();
if(n.GetType()==typeof(int))is_bar=dta_parm.get(new object[]{"TRANSOM","DIFFER",n,"BAR","OBJ"},out en_bar);
else is_bar=dta_parm.get(new object[]{"TRANSOM",n,"BAR","OBJ"},out en_bar);
bool is_glazing=false;
Ename en_glazing=new Ename();
if(n.GetType()==typeof(int))is_glazing=dta_parm.get(new object[]{"TRANSOM","DIFFER",n,"GLAZING","OBJ"},out en_glazing);
else is_glazing=dta_parm.get(new object[]{"TRANSOM",n,"GLAZING","OBJ"},out en_glazing);
// Two marker columns show which parts are assigned; a type with a bar but no glazing shows "* "
// before the tab and its label.
str=(is_bar? "*":" ")+(is_glazing? "*":" ")+"\t"+str;
transomTypeLb.Items.Add(str);
}
// Selects the resolved type only when it is non-empty and listed.
if(tmp.ToString().Length>0 && CplArray.Contains(transom,tmp))transomTypeLb.SelectedIndex=CplArray.IndexOf(transom,tmp);
Ename en_tmp=new Ename();
Ename en_tmp1=new Ename();
DataItem dta_bar=new DataItem();
DataItem dta_glazing=new DataItem();
double width=0,depth=0;
if(is_int){
dta_parm.get(new object[]{"TRANSOM","DIFFER",tmp,"BAR","OBJ"},out en_tmp);
dta_bar=dta_parm.get(new object[]{"TRANSOM","DIFFER",tmp,"BAR","PARM"});
dta_parm.lobjGet(new object[]{"TRANSOM","DIFFER",tmp,"WIDTH"},out width);
dta_parm.lobjGet(new object[]{"TRANSOM","DIFFER",tmp,"DEPTH"},out depth);
dta_parm.get(new object[]{"TRANSOM","DIFFER",tmp,"GLAZING","OBJ"},out en_tmp1);
dta_glazing=dta_parm.get(new object[]{"TRANSOM","DIFFER",tmp,"GLAZING","PARM"});
}else{
dta_parm.get(new object[]{"TRANSOM",tmp,"BAR","OBJ"},out en_tmp);
dta_bar=dta_parm.get(new object[]{"TRANSOM",tmp,"BAR","PARM"});
dta_parm.lobjGet(new object[]{"TRANSOM",tmp,"WIDTH"},out width);
dta_parm.lobjGet(new object[]{"TRANSOM",tmp,"DEPTH"},out depth);
dta_parm.get(new object[]{"TRANSOM",tmp,"GLAZING","OBJ"},out en_tmp1);
dta_glazing=dta_parm.get(new object[]{"TRANSOM",tmp,"GLAZING","PARM"});
}//}else{
string sValue="";
Methods.LabelFormatVal(ref sValue,width,"kFloat",1,getFormat());
widthTransomTabLbl.Text=sValue;
sValue="";
Methods.LabelFormatVal(ref sValue,depth,"kFloat",1,getFormat());
depthTransomTabLbl.Text=sValue;
// The preview is shown when at least one of bar or glazing is set, and hidden otherwise.
if(!Ename.isNullOrEmpty(en_tmp) || !Ename.isNullOrEmpty(en_tmp1)){
if(!Ename.isNullOrEmpty(en_tmp)){isBarTransomTabChk.Checked=true;
barLabelTransomTabLbl.Text=Cpl_Net.Main.lobjLabel(en_tmp,"-1");
}else{
isBarTransomTabChk.Checked=false;
barLabelTransomTabLbl.Text="";
}//}else{
if(!Ename.isNullOrEmpty(en_tmp1)){isGlazingTransomTabChk.Checked=true;
glazingLabelTransomTabLbl.Text=Cpl_Net.Main.lobjLabel(en_tmp1,"-1");
}else{
isGlazingTransomTabChk.Checked=false;
glazingLabelTransomTabLbl.Text="";
}//}else{
barImgTransomTabDp.Visible=true;
imageBarFront(barImgTransomTabDp,en_tmp,dta_bar,en_tmp1,dta_glazing);
}else{
isBarTransomTabChk.Checked=false;
barLabelTransomTabLbl.Text="";
isGlazingTransomTabChk.Checked=false;
glazingLabelTransomTabLbl.Text="";
barImgTransomTabDp.Visible=false;
}//}else{
// act lists the transom positions highlighted in the preview: 0 is the sill, 1..nbr are the
// intermediates and nbr+1 is the head.
int[] act=new int[0];
int nbr=0;
dta_parm.lobjGet(new object[]{"TRANSOM","INT","NBR"},out nbr);
// One past the last intermediate, used as the head position.
int min=nbr+1;
if(is_int)act=new int[]{(int)tmp};
else if("INT"==tmp as string){
// "INT" covers the intermediates that have no own DIFFER entry; with nbr 3 and DIFFER holding 2,
// act becomes {1,3}.
for(int i=0;i<nbr;i++){
object[] all_int=new object[0];
if(dta_parm!=null)dta_parm.dir(new object[]{"TRANSOM","DIFFER"},out all_int);
if(!CplArray.Contains(all_int,i+1))act=CplArray.Append(act,i+1);
}//for(int i=0;i<nbr;i++){
}else if("SILL"==tmp as string)act=new int[]{0};
else if("HEAD"==tmp as string)act=new int[]{min};
// Drawing settings passed to imageFront, with the positions in act as the ones to mark.
DataItem mxpl=new DataItem();
mxpl.set("MODE","TRANSOM");
mxpl.set(new object[]{"TRANSOM","REL"},"AXIS");
mxpl.set(new object[]{"TRANSOM","ACT"},act);
mxpl.set(new object[]{"TRANSOM","TYPE"},"INT");
mxpl.set(new object[]{"TRANSOM","MODE"},"AXIS");
imageFront(dta_parm,mxpl);
DtaFilePointer.close(out dta_build);
DtaFilePointer.close(out dta_parm);
// Cleared only after all controls are set and both pointers are closed.
m_defaults_is_running=false;
}
}
}
