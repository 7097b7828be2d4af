CREATE DATABASE IF NOT EXISTS capacitymanagement;
USE capacitymanagement;

CREATE TABLE IF NOT EXISTS headcount
(
    Id INT AUTO_INCREMENT PRIMARY KEY,
    Month VARCHAR(9) NOT NULL UNIQUE,
    HeadCountReq BIGINT NOT NULL DEFAULT 0,
    ShrikangeHC BIGINT NOT NULL DEFAULT 0,
    ActualVEs BIGINT NOT NULL DEFAULT 0,
    PlannedReq BIGINT NOT NULL DEFAULT 0,
    Shortage BIGINT NOT NULL DEFAULT 0
);

INSERT IGNORE INTO headcount (Month) VALUES ('January'), ('February'), ('March'), ('April'), ('May'), ('June'),
    ('July'), ('August'), ('September'), ('October'), ('November'), ('December');

CREATE OR REPLACE PROCEDURE getheadcountdetails()
    SELECT Month, HeadCountReq, ShrikangeHC, ActualVEs, PlannedReq, Shortage FROM headcount ORDER BY Id;

CREATE OR REPLACE PROCEDURE updateheadcountdetails(GivenMonth VARCHAR(9), CHeadCountReq BIGINT, CShrikangeHC BIGINT,
    CActualVEs BIGINT, CPlannedReq BIGINT, CShortage BIGINT)
    UPDATE headcount SET HeadCountReq = CHeadCountReq, ShrikangeHC = CShrikangeHC, ActualVEs = CActualVEs,
        PlannedReq = CPlannedReq, Shortage = CShortage WHERE Month = GivenMonth;

CREATE USER IF NOT EXISTS 'capacity'@'localhost' IDENTIFIED BY 'capacity';
GRANT EXECUTE ON capacitymanagement.* TO 'capacity'@'localhost';
