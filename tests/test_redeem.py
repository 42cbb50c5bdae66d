import datetime, re, subprocess
import requests

SITE = "http://127.0.0.1:8080/"
PAGE = SITE + "src/redeemedit.aspx"
VALID = dict(txtName="ชื่อ Redeem", txtPoint="10", TxtStartDate="01/01/2027", txtEndDate="", DdlRedeem="1", txtNote="", ckRdoActive="Y")


def sql(statement):
    return subprocess.run(["mysql", "-N", "-B", "pos", "-e", statement], capture_output=True, text=True, check=True).stdout


def setup_function():
    sql("delete from redeempointsetting; delete from redeempointtype;"
        "insert into redeempointtype values (1, 'แลกของรางวัล'), (2, 'แลกคูปอง');")


def signed_in():
    s = requests.Session()
    s.get(SITE + "stubs/signin.aspx", params={"StaffID": "7"})
    return s


def submit(s, **fields):
    form = dict(re.findall(r'<input type="hidden" name="(\w+)" id="\w+" value="([^"]*)"', s.get(PAGE).text))
    return s.post(PAGE, data=dict(form, bntSubmit="บันทึก", **dict(VALID, **fields)))


def test_form_shows_types_and_defaults():
    page = requests.get(PAGE).content.decode()
    assert re.findall(r'<option value="(-?\d+)">([^<]*)</option>', page) == [
        ("-1", "-- กรุณาเลือกประเภท Redeem --"), ("1", "แลกของรางวัล"), ("2", "แลกคูปอง")]
    assert 'value="ชื่อ Redeem" name="txtName"' in page
    assert 'value="0" name="txtPoint"' in page
    assert 'value="%s" name="TxtStartDate"' % datetime.date.today().strftime("%d/%m/%Y") in page


def test_saving_two_settings():
    s = signed_in()
    first = submit(s, txtName="Pete's", txtPoint="1,000", TxtStartDate="01/02/2027", DdlRedeem="2", ckRdoActive="N")
    sql("update redeempointsetting set RedeemID = 2")  # as if an earlier setting 1 had been removed
    second = submit(s, txtName="ส่วนลด", txtPoint="50", TxtStartDate="05/03/2027", txtEndDate="31/12/2027", txtNote="หมายเหตุ")
    for answer, redeem_id in ((first, 1), (second, 3)):
        assert answer.url == SITE + "src/RedeemManagementAdd.aspx?New=1"
        assert '<span id="RedeemID">%d</span>' % redeem_id in answer.content.decode()
    assert sql("select RedeemID, RedeemTypeID, RedeemName, RedeemFromDate, RedeemToDate, RedeemPoint, Description,"
               " Activated, InputBy, UpdateBy, Deleted from redeempointsetting order by RedeemID").splitlines() == [
        "2\t2\tPete's\t2027-02-01\tNULL\t1000\tNULL\t0\t7\t7\t0",
        "3\t1\tส่วนลด\t2027-03-05\t2027-12-31\t50\tหมายเหตุ\t1\t7\t7\t0"]


def test_checks_alert_and_save_nothing():
    s = signed_in()
    for fields, alert in [(dict(txtName=""), "กรุณากำหนด ชื่อ Redeem"),
                          (dict(txtPoint="0"), "กรุณากำหนด คะแนนมากกว่า ศูนย์"),
                          (dict(txtPoint="สิบ"), "กรุณากำหนด คะแนนให้ถูกต้อง"),
                          (dict(TxtStartDate=""), "กรุณากำหนด วันเริ่ม Redeem"),
                          (dict(DdlRedeem="-1"), "กรุณากำหนด ประเภท Redeem")]:
        assert "<script type=\"text/javascript\">alert('%s');</script>" % alert in submit(s, **fields).content.decode()
    assert sql("select count(*) from redeempointsetting") == "0\n"
