cd "$(dirname "$0")/.." && dotnet build src/GetSMSReportTest || exit 1
python3 stubs/report_service.py stubs/sms.json & trap "kill $!" EXIT
sleep 2
out=$(printf x | SSL_CERT_FILE=cert.pem https_proxy=http://127.0.0.1:8081 script -qec "dotnet run --no-build --project src/GetSMSReportTest" /dev/null)
if echo "$out" | grep -q 5500000002 && echo "$out" | grep -q 5500000003 && ! echo "$out" | grep -qE '5500000001|5500000004'
then echo '1 passed, 0 failed'
else echo '0 passed, 1 failed'; exit 1
fi
