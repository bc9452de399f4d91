CREATE TABLE t_Department (DepartmentID serial PRIMARY KEY, DepartmentName text);
CREATE TABLE t_Disease (DiseaseID serial PRIMARY KEY, DiseaseName text);
CREATE TABLE t_Medicine (MedicineID serial PRIMARY KEY, MedicineName text, UnitPrice numeric);
CREATE TABLE t_CommonUsage (UsageID serial PRIMARY KEY, UsageName text);
CREATE TABLE t_RegistrationType (RegistrationTypeID serial PRIMARY KEY, TypeName text, Fee numeric);
CREATE TABLE t_User (UserID serial PRIMARY KEY, LoginName text, UserName text, Password bytea, DepartmentID int);
CREATE TABLE t_Patient (PatientID serial PRIMARY KEY, CardNumber text, PatientName text);
CREATE TABLE t_Registration (RegistrationID bigserial PRIMARY KEY, PatientID int, DoctorID int);
CREATE TABLE t_BillOfPrescritpion (BillID serial PRIMARY KEY, SumTotal numeric);
CREATE TABLE t_PrescriptionMaster (RxID serial PRIMARY KEY, RegistrationID bigint, SumTotal numeric, BillID int);
CREATE TABLE t_PrescriptionDetail (DetailID serial PRIMARY KEY, RxID int, MedicineID int, Quantity int, UnitPrice numeric, SubTotal numeric);

INSERT INTO t_Department VALUES (1, '内科');
INSERT INTO t_Disease VALUES (1, '感冒');
INSERT INTO t_Medicine VALUES (1, '阿司匹林', 1.5);
INSERT INTO t_CommonUsage VALUES (1, '口服');
INSERT INTO t_RegistrationType VALUES (1, '普通号', 5);
INSERT INTO t_User VALUES (1, 'doctor', '张医生', '\x976d3005cf91cbd39ea2fcaf599abecf48a3a256', 1);
