import datetime, re, subprocess
import requests

SITE = "http://127.0.0.1:8080/"
PAGE = SITE + "src/redeemedit.aspx"


def sql(statement):
    return subprocess.run(["mysql", "-N", "-B", "pos", "-e", statement], capture_output=True, text=True, check=True).stdout


def setup_function():
    sql("delete from redeempointsetting; delete from redeempointtype;"
        "insert into redeempointtype values (1, 'แลกของรางวัล'), (2, 'แลกคูปอง');")


def test_form_shows_types_and_defaults():
    page = requests.get(PAGE).content.decode()
    assert re.findall(r'<option value="(-?\d+)">([^<]*)</option>', page) == [
        ("-1", "-- กรุณาเลือกประเภท Redeem --"), ("1", "แลกของรางวัล"), ("2", "แลกคูปอง")]
    assert 'value="ชื่อ Redeem" name="txtName"' in page
    assert 'value="0" name="txtPoint"' in page
    assert 'value="%s" name="TxtStartDate"' % datetime.date.today().strftime("%d/%m/%Y") in page

