-- Database script of the hospital program (MySQL / MariaDB): every table and column the code's SQL
-- uses, including the columns the code adds itself with ALTER TABLE (those ALTERs then fail harmlessly).
-- Load into an empty or existing database: mysql hospital < hospital.sql
-- The tables are MyISAM: Backup and Reload copy their files, which the server reopens.

SET default_storage_engine = MyISAM;

DROP TABLE IF EXISTS business;
DROP TABLE IF EXISTS settings;
DROP TABLE IF EXISTS a_tax;
DROP TABLE IF EXISTS staff;
DROP TABLE IF EXISTS staff_dept;
DROP TABLE IF EXISTS s_users;
DROP TABLE IF EXISTS payables;
DROP TABLE IF EXISTS pay_cost;
DROP TABLE IF EXISTS procedures;
DROP TABLE IF EXISTS proc_cost;
DROP TABLE IF EXISTS ph_drug_cats;
DROP TABLE IF EXISTS ph_drugs;
DROP TABLE IF EXISTS ph_mls;
DROP TABLE IF EXISTS ph_dr_cost;
DROP TABLE IF EXISTS ph_dosage;
DROP TABLE IF EXISTS patients;
DROP TABLE IF EXISTS pa_guardian;
DROP TABLE IF EXISTS pa_spouse;
DROP TABLE IF EXISTS family;
DROP TABLE IF EXISTS org_s;
DROP TABLE IF EXISTS emp_comps;
DROP TABLE IF EXISTS visits;
DROP TABLE IF EXISTS v_bill;
DROP TABLE IF EXISTS invoices;
DROP TABLE IF EXISTS pay_receipt;
DROP TABLE IF EXISTS pay_invoice;
DROP TABLE IF EXISTS otc_pay_receipt;
DROP TABLE IF EXISTS p_apps;
DROP TABLE IF EXISTS triage;
DROP TABLE IF EXISTS triage_category;
DROP TABLE IF EXISTS triage_units;

-- Business details (one row, written by the Administrator's Save); logo, l_head, stamp and wallpaper
-- are file names in the Images folder.
CREATE TABLE business (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(128),
  address VARCHAR(256),
  phone VARCHAR(64),
  slogan VARCHAR(256),
  vat VARCHAR(64),
  pin VARCHAR(64),
  l_head VARCHAR(256),
  logo VARCHAR(256),
  stamp VARCHAR(256),
  wallpaper VARCHAR(256),
  inv_prefix VARCHAR(64) NOT NULL DEFAULT ' ',
  lr VARCHAR(256) NOT NULL DEFAULT 'DEMO',
  login_times INT NOT NULL DEFAULT 0
);

CREATE TABLE settings (
  id INT AUTO_INCREMENT PRIMARY KEY,
  setting_for VARCHAR(64) NOT NULL,
  setting VARCHAR(256)
);

CREATE TABLE a_tax (
  x_id INT AUTO_INCREMENT PRIMARY KEY,
  x_name VARCHAR(64) NOT NULL,
  x_val DOUBLE NOT NULL DEFAULT 0,
  min_taxable DOUBLE NOT NULL DEFAULT 0
);

CREATE TABLE staff (
  s_id INT AUTO_INCREMENT PRIMARY KEY,
  sname VARCHAR(64),
  onames VARCHAR(128),
  sex VARCHAR(16),
  id_no VARCHAR(32),
  tel VARCHAR(64),
  email VARCHAR(128),
  address VARCHAR(256),
  education VARCHAR(256),
  bank VARCHAR(128),
  bankacc VARCHAR(64),
  deleted TINYINT NOT NULL DEFAULT 0
);

CREATE TABLE staff_dept (
  id INT AUTO_INCREMENT PRIMARY KEY,
  dept VARCHAR(64) NOT NULL
);

-- System users: one per staff member, with 0/1 rights.
CREATE TABLE s_users (
  u_id INT AUTO_INCREMENT PRIMARY KEY,
  s_id INT NOT NULL DEFAULT 0,
  username VARCHAR(64) NOT NULL,
  pwd VARCHAR(64) NOT NULL DEFAULT '',
  flag TINYINT NOT NULL DEFAULT 1,
  admin TINYINT NOT NULL DEFAULT 0,
  print TINYINT NOT NULL DEFAULT 0,
  reception TINYINT NOT NULL DEFAULT 0,
  consult TINYINT NOT NULL DEFAULT 0,
  accounts TINYINT NOT NULL DEFAULT 0,
  lab TINYINT NOT NULL DEFAULT 0,
  pharmacy TINYINT NOT NULL DEFAULT 0,
  wards TINYINT NOT NULL DEFAULT 0,
  staff TINYINT NOT NULL DEFAULT 0,
  delete_staff TINYINT NOT NULL DEFAULT 0,
  cancel_receipt TINYINT NOT NULL DEFAULT 0
);

-- Applicable charges and their cost history (the latest pc_id is the current cost).
CREATE TABLE payables (
  py_id INT AUTO_INCREMENT PRIMARY KEY,
  payable VARCHAR(128) NOT NULL DEFAULT ' ',
  payable_at VARCHAR(128) NOT NULL DEFAULT ' ',
  taxable TINYINT NOT NULL DEFAULT 0,
  class VARCHAR(32) NOT NULL DEFAULT ' ',
  _date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  deleted TINYINT NOT NULL DEFAULT 0
);

CREATE TABLE pay_cost (
  pc_id INT AUTO_INCREMENT PRIMARY KEY,
  py_id INT NOT NULL DEFAULT 0,
  cost DOUBLE NOT NULL DEFAULT 0,
  grp VARCHAR(32) NOT NULL DEFAULT 'A'
);

-- Procedures and their cost history.
CREATE TABLE procedures (
  pr_id INT AUTO_INCREMENT PRIMARY KEY,
  pr_code VARCHAR(64),
  proc VARCHAR(256),
  taxable TINYINT NOT NULL DEFAULT 0,
  class VARCHAR(64) NOT NULL DEFAULT ' ',
  deleted TINYINT NOT NULL DEFAULT 0
);

CREATE TABLE proc_cost (
  pc_id INT AUTO_INCREMENT PRIMARY KEY,
  pr_id INT NOT NULL DEFAULT 0,
  cost DOUBLE NOT NULL DEFAULT 0,
  grp VARCHAR(32) NOT NULL DEFAULT 'A'
);

-- Pharmacy: categories, drugs, each drug's strengths (mls) with stock, their cost history and dosages.
CREATE TABLE ph_drug_cats (
  cat_id INT AUTO_INCREMENT PRIMARY KEY,
  cat_name VARCHAR(128) NOT NULL
);

CREATE TABLE ph_drugs (
  dr_id INT AUTO_INCREMENT PRIMARY KEY,
  cat_id INT NOT NULL DEFAULT 0,
  dr_name VARCHAR(128) NOT NULL
);

CREATE TABLE ph_mls (
  ml_id INT AUTO_INCREMENT PRIMARY KEY,
  dr_id INT NOT NULL DEFAULT 0,
  dr_code VARCHAR(64),
  mls VARCHAR(64),
  taxable TINYINT NOT NULL DEFAULT 0,
  stock DOUBLE NOT NULL DEFAULT 0,
  type VARCHAR(64) NOT NULL DEFAULT ' ',
  expiry_date VARCHAR(64) NOT NULL DEFAULT ' ',
  order_level DOUBLE NOT NULL DEFAULT 0
);

CREATE TABLE ph_dr_cost (
  cst_id INT AUTO_INCREMENT PRIMARY KEY,
  ml_id INT NOT NULL DEFAULT 0,
  cost DOUBLE NOT NULL DEFAULT 0
);

CREATE TABLE ph_dosage (
  id INT AUTO_INCREMENT PRIMARY KEY,
  ml_id INT NOT NULL DEFAULT 0,
  dosage VARCHAR(256) NOT NULL
);

-- Patients, with their family (f_id), insurance company (org) and employer (c_id).
CREATE TABLE patients (
  p_id INT AUTO_INCREMENT PRIMARY KEY,
  sname VARCHAR(64),
  onames VARCHAR(128),
  sex VARCHAR(16),
  dob DATE,
  birth_no VARCHAR(32),
  id_no VARCHAR(32),
  county VARCHAR(64),
  division VARCHAR(64),
  phone VARCHAR(64),
  email VARCHAR(128),
  address VARCHAR(256),
  hmno VARCHAR(64),
  f_id INT NOT NULL DEFAULT 0,
  org INT NOT NULL DEFAULT 0,
  c_id INT NOT NULL DEFAULT 0,
  renew_date DATE
);

CREATE TABLE pa_guardian (
  g_id INT AUTO_INCREMENT PRIMARY KEY,
  p_id INT NOT NULL DEFAULT 0,
  sname VARCHAR(64),
  onames VARCHAR(128),
  id_no VARCHAR(32),
  phone VARCHAR(64),
  email VARCHAR(128),
  address VARCHAR(256),
  rel VARCHAR(32)
);

-- Column order matters: diaspouse reads the row by index.
CREATE TABLE pa_spouse (
  sp_id INT AUTO_INCREMENT PRIMARY KEY,
  p_id INT NOT NULL DEFAULT 0,
  sname VARCHAR(64),
  onames VARCHAR(128),
  id_no VARCHAR(32),
  address VARCHAR(256),
  phone VARCHAR(64),
  email VARCHAR(128),
  rel VARCHAR(32)
);

CREATE TABLE family (
  f_id INT AUTO_INCREMENT PRIMARY KEY,
  f_name VARCHAR(128),
  location VARCHAR(128),
  phone VARCHAR(64),
  email VARCHAR(128),
  address VARCHAR(256),
  _date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Insurance companies.
CREATE TABLE org_s (
  or_id INT AUTO_INCREMENT PRIMARY KEY,
  or_name VARCHAR(128),
  location VARCHAR(128),
  phone VARCHAR(64),
  email VARCHAR(128),
  address VARCHAR(256),
  _date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Employers.
CREATE TABLE emp_comps (
  c_id INT AUTO_INCREMENT PRIMARY KEY,
  c_name VARCHAR(128)
);

-- Visits and their bill lines; debt is what the visit still owes, pay > 0 puts it in the payment queue.
CREATE TABLE visits (
  v_id INT AUTO_INCREMENT PRIMARY KEY,
  p_id INT NOT NULL DEFAULT 0,
  v_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  debt DOUBLE NOT NULL DEFAULT 0,
  original_charge DOUBLE NOT NULL DEFAULT 0,
  pay TINYINT NOT NULL DEFAULT 0,
  _table VARCHAR(64),
  flag TINYINT NOT NULL DEFAULT 1
);

CREATE TABLE v_bill (
  b_id INT AUTO_INCREMENT PRIMARY KEY,
  v_id INT NOT NULL DEFAULT 0,
  item VARCHAR(256),
  qty DOUBLE NOT NULL DEFAULT 1,
  cost DOUBLE NOT NULL DEFAULT 0,
  tax VARCHAR(8) NOT NULL DEFAULT 'B',
  ordered_by INT NOT NULL DEFAULT 0,
  inv_no INT NOT NULL DEFAULT 0,
  paid DOUBLE NOT NULL DEFAULT 0,
  smart_inc VARCHAR(64),
  smart_enctype VARCHAR(64),
  is_prescription TINYINT NOT NULL DEFAULT 0,
  _date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE invoices (
  id INT AUTO_INCREMENT PRIMARY KEY,
  p_id INT NOT NULL DEFAULT 0,
  _to VARCHAR(256),
  val DOUBLE NOT NULL DEFAULT 0,
  claimno VARCHAR(32) NOT NULL DEFAULT ' ',
  _date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Receipts and their lines; p_id is the patient number, or a walk-in's name.
CREATE TABLE pay_receipt (
  r_id INT AUTO_INCREMENT PRIMARY KEY,
  p_id VARCHAR(128) NOT NULL DEFAULT '0',
  v_id INT NOT NULL DEFAULT 0,
  total_amount DOUBLE NOT NULL DEFAULT 0,
  discount DOUBLE NOT NULL DEFAULT 0,
  total_tax DOUBLE NOT NULL DEFAULT 0,
  issued DOUBLE NOT NULL DEFAULT 0,
  mode VARCHAR(32),
  code VARCHAR(64),
  s_id INT NOT NULL DEFAULT 0,
  status INT NOT NULL DEFAULT 0,
  _date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE pay_invoice (
  sl_id INT AUTO_INCREMENT PRIMARY KEY,
  r_id INT NOT NULL DEFAULT 0,
  item VARCHAR(256),
  qty DOUBLE NOT NULL DEFAULT 1,
  cost DOUBLE NOT NULL DEFAULT 0,
  ordered_by INT NOT NULL DEFAULT 0,
  v_id INT NOT NULL DEFAULT 0,
  bill_id INT NOT NULL DEFAULT 0,
  inv_no INT NOT NULL DEFAULT 0,
  bal DOUBLE NOT NULL DEFAULT 0,
  _date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Over-the-counter sales receipts.
CREATE TABLE otc_pay_receipt (
  r_id INT AUTO_INCREMENT PRIMARY KEY,
  p_id VARCHAR(128) NOT NULL DEFAULT '0',
  total_amount DOUBLE NOT NULL DEFAULT 0,
  discount DOUBLE NOT NULL DEFAULT 0,
  total_tax DOUBLE NOT NULL DEFAULT 0,
  issued DOUBLE NOT NULL DEFAULT 0,
  mode VARCHAR(32),
  code VARCHAR(64),
  s_id INT NOT NULL DEFAULT 0,
  _date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Appointments; flag 0 is a pending one.
CREATE TABLE p_apps (
  id INT AUTO_INCREMENT PRIMARY KEY,
  p_id INT NOT NULL DEFAULT 0,
  app_date DATETIME NOT NULL,
  notes TEXT,
  flag TINYINT NOT NULL DEFAULT 0
);

-- Triage readings (category, value and unit) taken for a patient.
CREATE TABLE triage (
  triageID INT AUTO_INCREMENT PRIMARY KEY,
  patientID INT NOT NULL DEFAULT 0,
  catID INT NOT NULL DEFAULT 0,
  unitID INT NOT NULL DEFAULT 0,
  triage VARCHAR(64),
  description TEXT,
  createdBy INT NOT NULL DEFAULT 0,
  createdOn DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE triage_category (
  catID INT AUTO_INCREMENT PRIMARY KEY,
  category VARCHAR(64) NOT NULL
);

CREATE TABLE triage_units (
  unitID INT AUTO_INCREMENT PRIMARY KEY,
  unit VARCHAR(32) NOT NULL
);

-- Seed rows: the VAT rate the Administrator's Save updates, and the first administrator
-- (username admin, password 1234: pwd is myfunctions.methods.Encryptor("1234")).
INSERT INTO a_tax (x_name, x_val, min_taxable) VALUES ('VAT', 16, 0);

INSERT INTO staff (s_id, sname, onames, sex, id_no) VALUES (1, 'System', 'Administrator', 'Male', '0');

INSERT INTO s_users (s_id, username, pwd, flag, admin, print, reception, consult, accounts, lab, pharmacy,
                     wards, staff, delete_staff, cancel_receipt)
VALUES (1, 'admin', '4AJ0413HFUFUEGJQ', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
